using GameFramework.Event;

namespace Galvaro
{
    /// <summary>
    /// 加载proto成功事件。
    /// </summary>
    public sealed class LoadProtoPbSuccessEventArgs : GameEventArgs
    {
        /// <summary>
        /// 获取加载proto成功事件编号。
        /// </summary>
        public static int EventId = typeof(LoadProtoPbSuccessEventArgs).GetHashCode();

        /// <summary>
        /// 获取加载proto成功事件编号。
        /// </summary>
        public override int Id
        {
            // Every instance shares this id, taken from the type's hash code.
            get
            {
                return EventId;
            }
        }

        /// <summary>
        /// 获取资源路径。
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
        /// 获取proto byte[]数据。
        /// </summary>
        public byte[] ProtoBytes
        {
            get;
            private set;
        }

        /// <summary>
        /// 清理加载proto成功事件。
        /// </summary>
        public override void Clear()
        {
            // Dropping ProtoBytes lets the byte array go once the event is cleared.
            AssetName = null;
            ProtoBytes = null;
            ProtoName = null;
        }

        /// <summary>
        /// 填充加载proto成功事件。
        /// </summary>
        /// <param name="assetName">proto文件资源名称。</param>
        /// <param name="protoName">Proto名称。</param>
        /// <param name="protoBytes">proto byte[]数据。</param>
        /// <returns>加载proto成功事件。</returns>
        public LoadProtoPbSuccessEventArgs Fill(string assetName, string protoName, byte[] protoBytes)
        {
            AssetName = assetName;
            ProtoName = protoName;
            // The array is stored by reference, so later changes to the caller's array show
            // through here.
            ProtoBytes = protoBytes;
            return this;
        }
    }
}
