/*
 * Pooled event payload for an input touch, holding a position and a GameEnumType.TOUCH_TYPE.
 * Create draws an instance from ReferencePool and fills it. Handlers identify the event by Id,
 * which returns a static EventId taken once from the type's hash code.
 */
using GameFramework.Event;
using GameFramework;
using UnityEngine;

namespace Galvaro
{
    /// <summary>
    /// 输入消息事件参数。
    /// </summary>
    public class InputEventArgs : GameEventArgs
    {
        /// <summary>
        /// 输入消息事件编号。
        /// </summary>
        public static readonly int EventId = typeof(InputEventArgs).GetHashCode();

        /// <summary>
        /// 获取输入消息事件编号。
        /// </summary>
        public override int Id
        {
            get
            {
                return EventId;
            }
        }

        /// <summary>
        /// 获取输入坐标位置。
        /// </summary>
        public Vector2 TouchedPos { get; private set; }

        /// <summary>
        /// 获取触摸类型。
        /// </summary>
        public GameEnumType.TOUCH_TYPE TouchType { get; private set; }

        /// <summary>
        /// ReferencePool.Acquire&lt;T&gt; needs a public parameterless constructor so it can create
        /// a new instance when the pool is empty.
        /// </summary>
        public InputEventArgs()
        {
            
        }

        /// <summary>
        /// 创建输入消息事件。
        /// </summary>
        public static InputEventArgs Create(Vector3 pos, GameEnumType.TOUCH_TYPE touchType)
        {
            InputEventArgs inputEventArgs = ReferencePool.Acquire<InputEventArgs>();
            // The Vector3 converts implicitly to Vector2 on assignment, so the z component is
            // dropped.
            inputEventArgs.TouchedPos = pos;
            inputEventArgs.TouchType = touchType;
            return inputEventArgs;
        }

        /// <summary>
        /// 清理消息事件。
        /// </summary>
        public override void Clear()
        {
        }
    }
}
