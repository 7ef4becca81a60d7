using GameFramework.Event;

namespace Galvaro
{
    /// <summary>
    /// 加载Lua文件配置成功事件。
    /// </summary>
    public sealed class LoadLuaFilesConfigSuccessEventArgs : GameEventArgs
    {
        /// <summary>
        /// 获取加载Lua文件配置成功事件编号。
        /// </summary>
        public static int EventId = typeof(LoadLuaFilesConfigSuccessEventArgs).GetHashCode();

        /// <summary>
        /// 获取加载Lua文件配置成功事件编号。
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
        /// 获取资源名称。
        /// </summary>
        public string AssetName
        {
            get;
            private set;
        }

        /// <summary>
        /// 获取内容。
        /// </summary>
        public string Content
        {
            get;
            private set;
        }

        /// <summary>
        /// 清理Lua文件配置加载成功事件。
        /// </summary>
        public override void Clear()
        {

        }

        /// <summary>
        /// 填充Lua文件配置加载成功事件。
        /// </summary>
        /// <param name="assetName">资源名称。</param>
        /// <param name="content">内容。</param>
        /// <returns>加载Lua文件配置加载成功事件。</returns>
        public LoadLuaFilesConfigSuccessEventArgs Fill(string assetName, string content)
        {
            // Both values are set on every Fill; Clear resets nothing, so they keep the last Fill
            // until the next one overwrites them.
            AssetName = assetName;
            Content = content;
            return this;
        }
    }
}
