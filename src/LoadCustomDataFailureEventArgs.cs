/*
 * Event args for a data file that failed to load. Create takes an instance from the reference
 * pool, and GameDataComponent's failure callback fires it with the asset name, the resource
 * system's error text and the caller's user data.
 */
using GameFramework;
using GameFramework.Event;

namespace Galvaro
{
    /// <summary>
    /// 数据文件加载失败事件。
    /// </summary>
    public sealed class LoadCustomDataFailureEventArgs : GameEventArgs
    {

        public LoadCustomDataFailureEventArgs()

        {
            ErrorMessage = null;
            UserData = null;
        }

        /// <summary>
        /// Per-type id derived from the Type object's hash, which subscribers use to receive only
        /// this event kind.
        /// </summary>
        public static readonly int EventId = typeof(LoadCustomDataFailureEventArgs).GetHashCode();

        public override int Id
        {
            get
            {
                return EventId;
            }
        }

        /// <summary>
        /// 名称。
        /// </summary>
        public string DataName
        {
            get;
            private set;
        }

        /// <summary>
        /// 错误信息。
        /// </summary>
        public string ErrorMessage
        {
            get;
            private set;
        }

        /// <summary>
        /// 用户自定义数据。
        /// </summary>
        public object UserData
        {
            get;
            private set;
        }

        public static LoadCustomDataFailureEventArgs Create(string strName, string strError, object userData)
        {
            LoadCustomDataFailureEventArgs args = ReferencePool.Acquire<LoadCustomDataFailureEventArgs>();
            args.DataName = strName;
            args.ErrorMessage = strError;
            args.UserData = userData;

            return args;
        }

        /// <summary>
        /// 清理数据。
        /// </summary>
        public override void Clear()
        {
            // Runs when the pool reclaims the instance; DataName is left as it is and is
            // overwritten by the next Create.
            ErrorMessage = null;
            UserData = null;
        }
    }
}
