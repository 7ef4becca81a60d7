/*
 * Carries a game-data change to Lua as plain ints, longs, a float and a string. One Create copies
 * every field from a GameDataChangeEventArgs and casts its enum kinds to int. The other Create
 * builds the args from an explicit data type, a value type and optional values. Both take an
 * instance from ReferencePool instead of allocating one, so a value that a Create does not set
 * keeps whatever it held before.
 */
using GameFramework.Event;
using GameFramework;

namespace Galvaro
{
    /// <summary>
    /// C-Sharp 调用 lua 消息事件参数。
    /// </summary>
    public class CSharpLuaDataChangeEventArgs : GameEventArgs
    {
        /// <summary>
        /// C-Sharp 调用 lua 事件编号。
        /// </summary>
        public static readonly int EventId = typeof(CSharpLuaDataChangeEventArgs).GetHashCode();
        
        /// <summary>
        /// 获取 C-Sharp 调用 lua 事件编号。
        /// </summary>
        public override int Id
        {
            get
            {
                // EventId comes from the Type object's hash code, so it stays the same for every
                // instance within one run and handlers can subscribe by it.
                return EventId;
            }
        }

        /// <summary>
        /// DataType。
        /// </summary>
        public int DataType { get; set; }

        /// <summary>
        /// ValueType。
        /// </summary>
        public int ValueType { get; set; }

        /// <summary>
        /// SubDataType。
        /// </summary>
        public long SubDataType { get; set; }

        /// <summary>
        /// IntValue。
        /// </summary>
        public long IntValue { get; set; }

        /// <summary>
        /// FloatValue。
        /// </summary>
        public float FloatValue { get; set; }

        /// <summary>
        /// StringValue。
        /// </summary>
        public string StringValue { get; set; }

        /// <summary>
        /// 创建自己的消息参数。
        /// </summary>
        public static CSharpLuaDataChangeEventArgs Create(GameDataChangeEventArgs e)
        {
            // Each field is overwritten here, so a recycled instance cannot leak values from its
            // previous use.
            CSharpLuaDataChangeEventArgs csharpLuaDataChangeEventArgs = ReferencePool.Acquire<CSharpLuaDataChangeEventArgs>();
            csharpLuaDataChangeEventArgs.DataType = (int)e.DataType;
            csharpLuaDataChangeEventArgs.ValueType = (int)e.ValueType;
            csharpLuaDataChangeEventArgs.SubDataType = e.SubDataType;
            csharpLuaDataChangeEventArgs.IntValue = e.IntValue;
            csharpLuaDataChangeEventArgs.FloatValue = e.FloatValue;
            csharpLuaDataChangeEventArgs.StringValue = e.StringValue;
            return csharpLuaDataChangeEventArgs;
        }

        /// <summary>
        /// This overload never assigns SubDataType, so it keeps the value left by the last Clear
        /// (0) or by an earlier use of the pooled instance. The numeric values default to 0 and the
        /// string to null when they are omitted.
        /// </summary>
        public static CSharpLuaDataChangeEventArgs Create(GameDataType.DATA_TYPE dataType, GameDataType.VALUE_TYPE valueType, long intValue = 0, float floatValue = 0, string strValue = null)
        {
            CSharpLuaDataChangeEventArgs csharpLuaDataChangeEventArgs = ReferencePool.Acquire<CSharpLuaDataChangeEventArgs>();
            csharpLuaDataChangeEventArgs.DataType = (int)dataType;
            csharpLuaDataChangeEventArgs.ValueType = (int)valueType;
            csharpLuaDataChangeEventArgs.IntValue = intValue;
            csharpLuaDataChangeEventArgs.FloatValue = floatValue;
            csharpLuaDataChangeEventArgs.StringValue = strValue;
            return csharpLuaDataChangeEventArgs;
        }

        /// <summary>
        /// 清理消息事件。
        /// </summary>
        public override void Clear()
        {
            // Resets the fields so that a pooled instance starts from zeros and a null string.
            // Among other things, this is the value the second Create leaves in SubDataType.
            DataType = 0;
            SubDataType = 0;
            IntValue = 0;
            FloatValue = 0;
            StringValue = null;
        }
    }
}
