/*
 * Carries one game-data change through the event component. Create fills a pooled instance with
 * the data kind, sub kind, value kind and one value per kind, and Clear resets it when the
 * reference pool takes it back. GameDataComponent keeps at most one of these per data kind and
 * fires them in LateUpdate.
 */
using System;
using GameFramework;
using GameFramework.Event;

namespace Galvaro
{
    /// <summary>
    /// 引擎或玩法逻辑触发数据变化事件
    /// </summary>
    public sealed class GameDataChangeEventArgs : GameEventArgs
    {
        /// <summary>
        /// Hash of the Type object, shared by every instance, so subscribers to this id receive all
        /// data-change events; it is stable within one run of the process.
        /// </summary>
        public static readonly int EventId = typeof(GameDataChangeEventArgs).GetHashCode();

        public override int Id
        {
            get
            {
                return EventId;
            }
        }

        public GameDataType.DATA_TYPE DataType { get; set; }

        public long SubDataType { get; set; }

        public GameDataType.VALUE_TYPE ValueType { get; set; }

        public long IntValue { get; set; }
        public float FloatValue { get; set; }

        public string StringValue { get; set; }

        public static GameDataChangeEventArgs Create(GameDataType.DATA_TYPE dataType, GameDataType.VALUE_TYPE valueType, long subDataType = 0L,
            long intValue = 0L, float floatValue = 0.0f, string strValue = null)
        {
            GameDataChangeEventArgs args2 = ReferencePool.Acquire<GameDataChangeEventArgs>();
            args2.DataType = dataType;
            args2.ValueType = valueType;
            args2.SubDataType = subDataType;
            args2.IntValue = intValue;
            args2.FloatValue = floatValue;
            args2.StringValue = strValue;
            return args2;
        }

        public override void Clear()
        {
            DataType = GameDataType.DATA_TYPE.DT_DEFAULT;
            SubDataType = 0L;
            IntValue = 0L;
            FloatValue = 0f;
            StringValue = null;
        }
    }
}
