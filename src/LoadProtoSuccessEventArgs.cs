/*
 * Event payload announcing that a Proto definition loaded as text, with its asset name, proto name
 * and source string. Fill assigns all three values and returns the same instance for direct
 * dispatch. Clear nulls them so the object can be reused. Id returns the static EventId computed
 * from this type's hash code.
 */
using GameFramework.Event;

namespace Galvaro
{
    /// <summary>
    /// 加载Proto成功事件。
    /// </summary>
    public sealed class LoadProtoSuccessEventArgs : GameEventArgs
    {
        /// <summary>
        /// 获取加载Proto成功事件编号。
        /// </summary>
        public static int EventId = typeof(LoadProtoSuccessEventArgs).GetHashCode();

        /// <summary>
        /// 获取加载Proto成功事件编号。
        /// </summary>
        public override int Id
        {
            get
            {
                return EventId;
            }
        }

        /// <summary>
        /// 获取资源名称。
        /// </summary>
        public string AssetName
        {
            get;
            private set;
        }

        /// <summary>
        /// 获取Proto名称。
        /// </summary>
        public string ProtoName
        {
            get;
            private set;
        }

        /// <summary>
        /// 获取Proto文本数据。
        /// </summary>
        public string ProtoString
        {
            // Holds the proto source as a string rather than as raw bytes.
            get;
            private set;
        }

        /// <summary>
        /// 清理加载proto成功事件。
        /// </summary>
        public override void Clear()
        {
            AssetName = null;
            ProtoString = null;
            ProtoName = null;
        }

        /// <summary>
        /// 填充加载proto成功事件。
        /// </summary>
        /// <param name="assetName">Proto文件资源名称。</param>
        /// <param name="protoName">Proto名称。</param>
        /// <param name="protoString">Proto文本数据。</param>
        /// <returns>加载proto成功事件。</returns>
        public LoadProtoSuccessEventArgs Fill(string assetName, string protoName, string protoString)
        {
            // Every property is reassigned here, so Fill alone is enough to replace the contents
            // of a reused instance.
            AssetName = assetName;
            ProtoName = protoName;
            ProtoString = protoString;
            return this;
        }
    }
}
