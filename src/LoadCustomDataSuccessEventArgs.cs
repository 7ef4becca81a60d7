/*
 * Event args for a data file that loaded, fired by GameDataComponent after the asset has been
 * routed and before it is unloaded. Listeners get the asset name, the load duration reported by
 * the resource component, and the user data given to LoadCustomData, which is the
 * ParseConfigDataInfo used for parsing.
 */
using GameFramework;
using GameFramework.Event;

namespace Galvaro
{
    /// <summary>
    /// 数据文件加载成功事件
    /// </summary>
    public sealed class LoadCustomDataSuccessEventArgs : GameEventArgs
    {
        public LoadCustomDataSuccessEventArgs()
        {
            Duration = 0f;
            UserData = null;
        }

        /// <summary>
        /// Per-type id from the Type object's hash, which the event component uses to match
        /// subscribers to this event kind.
        /// </summary>
        public static readonly int EventId = typeof(LoadCustomDataSuccessEventArgs).GetHashCode();

        public override int Id
        {
            get
            {
                return EventId;
            }
        }

        /// <summary>
        /// 数据名称。
        /// </summary>
        public string DataName
        {
            get;
            private set;
        }

        /// <summary>
        /// 读取数据加载持续时间。
        /// </summary>
        public float Duration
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

        /// <summary>
        /// 创建数据文件加载成功事件。
        /// </summary>
        /// <param name="strName">数据名称。</param>
        /// <param name="fDuration">加载持续时间。</param>
        /// <param name="userData">用户自定义数据。</param>
        /// <returns>创建的数据文件加载成功事件。</returns>
        public static LoadCustomDataSuccessEventArgs Create(string strName, float fDuration, object userData)
        {
            LoadCustomDataSuccessEventArgs loadDictionarySuccessEventArgs = ReferencePool.Acquire<LoadCustomDataSuccessEventArgs>();
            loadDictionarySuccessEventArgs.DataName = strName;
            loadDictionarySuccessEventArgs.Duration = fDuration;
            loadDictionarySuccessEventArgs.UserData = userData;
            return loadDictionarySuccessEventArgs;
        }

        /// <summary>
        /// 清理数据文件加载成功事件。
        /// </summary>
        public override void Clear()
        {
            // Sets the name to an empty string rather than null, so a reclaimed instance reads as
            // a blank name until Create fills it again.
            DataName = "";
            Duration = 0f;
            UserData = null;
        }
    }
}
