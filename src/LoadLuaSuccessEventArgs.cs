/*
 * Event payload announcing that a Lua script loaded, carrying the asset path, the Lua name, the
 * script text and the load duration. Fill sets all four values and returns the same instance, so
 * it can be dispatched in one expression. Clear returns the strings to null and the duration to 0
 * so the object can be reused. Handlers find the event by Id, which is the static EventId derived
 * from the type's hash code.
 */
using GameFramework.Event;

namespace Galvaro
{
    /// <summary>
    /// 加载lua成功事件。
    /// </summary>
    public sealed class LoadLuaSuccessEventArgs : GameEventArgs
    {
        /// <summary>
        /// 获取加载lua成功事件编号。
        /// </summary>
        public static int EventId = typeof(LoadLuaSuccessEventArgs).GetHashCode();

        /// <summary>
        /// 获取加载lua成功事件编号。
        /// </summary>
        public override int Id
        {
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
        /// 获取lua名称。
        /// </summary>
        public string LuaName
        {
            get;
            private set;
        }

        /// <summary>
        /// 获取Lua数据。
        /// </summary>
        public string LuaString
        {
            get;
            private set;
        }

        /// <summary>
        /// 加载耗时。
        /// </summary>
        public float Duration
        {
            // Stored exactly as passed to Fill. Its unit depends on whatever the caller measured.
            get;
            private set;
        }

        /// <summary>
        /// 清理加载lua成功事件。
        /// </summary>
        public override void Clear()
        {
            AssetName = null;
            LuaString = null;
            LuaName = null;
            Duration = 0f;
        }

        /// <summary>
        /// 填充加载Lua成功事件。
        /// </summary>
        /// <param name="assetName">lua文件资源名称。</param>
        /// <param name="luaName">lua名称。</param>
        /// <param name="luaString">Lua数据。</param>
        /// <param name="fDuration">加载耗时。</param>
        /// <returns>加载Lua成功事件。</returns>
        public LoadLuaSuccessEventArgs Fill(string assetName, string luaName, string luaString, float fDuration)
        {
            // Fill overwrites every property, so values from an earlier use never survive into a
            // refilled instance, even without a Clear in between.
            AssetName = assetName;
            LuaName = luaName;
            LuaString = luaString;
            Duration = fDuration;
            return this;
        }
    }
}
