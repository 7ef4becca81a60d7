/*
 * Event payload reporting that loading the Lua file configuration failed, with the asset name and
 * the error text. A sender fills an instance through Fill, which returns the same object so the
 * call can be passed straight to a dispatcher. Clear nulls both strings so that a reused instance
 * shows no stale failure. Id reports the static EventId taken from this type's hash code.
 */
using GameFramework.Event;

namespace Galvaro
{
    /// <summary>
    /// 加载Lua文件配置失败事件。
    /// </summary>
    public sealed class LoadLuaFilesConfigFailureEventArgs : GameEventArgs
    {
        /// <summary>
        /// 获取加载lua文件配置失败事件编号。
        /// </summary>
        public static int EventId = typeof(LoadLuaFilesConfigFailureEventArgs).GetHashCode();

        /// <summary>
        /// 获取加载lua文件配置失败事件编号。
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
        /// 获取加载错误信息。
        /// </summary>
        public string ErrorMessage
        {
            get;
            private set;
        }

        /// <summary>
        /// 清理Lua文件配置加载失败事件。
        /// </summary>
        public override void Clear()
        {
            AssetName = null;
            ErrorMessage = null;
        }

        /// <summary>
        /// 填充加载Lua文件配置加载失败事件。
        /// </summary>
        /// <param name="assetName">资源名称。</param>
        /// <param name="errorMsg">错误信息。</param>
        /// <returns>加载Lua文件配置加载失败事件。</returns>
        public LoadLuaFilesConfigFailureEventArgs Fill(string assetName, string errorMsg)
        {
            // There are no checks on the arguments: either one may be null or empty and is stored
            // exactly as given.
            AssetName = assetName;
            ErrorMessage = errorMsg;
            return this;
        }
    }
}
