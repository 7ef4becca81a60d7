/*
 * Pooled event payload describing a fish group to spawn: type, queue, track, config and
 * update-frame values plus a group flag. Create takes an instance from the reference pool and
 * writes every property, so nothing from a previous use survives even though Clear does nothing.
 */
using GameFramework;
using GameFramework.Event;
using UnityEngine;

namespace Galvaro
{
    /// <summary>
    /// 触发鱼群事件.
    /// </summary>
    public sealed class CreateFishGroupEventArgs : GameEventArgs
    {
        /// <summary>
        /// 事件编号。
        /// </summary>
        public static readonly int EventId = typeof(CreateFishGroupEventArgs).GetHashCode();

        /// <summary>
        /// 事件编号。
        /// </summary>
        public override int Id
        {
            get
            {
                return EventId;
            }
        }

        public int FishMainID { get; set; }
        public int ScriptID { get; set; }
        public int TrackID { get; set; }
        public int UpdateFrames { get; set; }
        public int FishType { get; set; }

        /// <summary>
        /// The -1 default only applies to a freshly constructed instance; Create always replaces it
        /// with the caller's nGroupFlag.
        /// </summary>
        public int GroupFlag { get; set; } = -1;

        /// <summary>
        /// 创建显示鱼群事件.
        /// </summary>
        public CreateFishGroupEventArgs()
        {
        }

        /// <summary>
        /// 创建显示鱼群事件.
        /// </summary>
        /// <param name="nFishType">鱼类型编号.</param>
        /// <param name="nMainID">鱼队列编号.</param>
        /// <param name="nTrackID">鱼轨迹编号.</param>
        /// <param name="nScriptID">鱼配置编号.</param>
        /// <param name="nUpdateFrames">行为更新时间.</param>
        /// <param name="nGroupFlag">鱼群标记.</param>
        public static CreateFishGroupEventArgs Create(int nFishType, int nMainID, int nTrackID, int nScriptID, int nUpdateFrames, int nGroupFlag)
        {
            // Parameter order is type, main ID, track ID, script ID, then frames, and each is
            // assigned by name here, so callers must pass the track before the script.
            CreateFishGroupEventArgs nFishData = ReferencePool.Acquire<CreateFishGroupEventArgs>();
            nFishData.FishType = nFishType;
            nFishData.FishMainID = nMainID;
            nFishData.ScriptID = nScriptID;
            nFishData.TrackID = nTrackID;
            nFishData.UpdateFrames = nUpdateFrames;
            nFishData.GroupFlag = nGroupFlag;
            return nFishData;
        }

        public override void Clear()
        {
            
        }
    }
}
