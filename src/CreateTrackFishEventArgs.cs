/*
 * Pooled event payload announcing a track fish or enemy aircraft: its type, series ID and ID
 * within the series, track, update frames, a 2D position offset and a novice-guide mode. Create
 * acquires an instance from the framework reference pool and overwrites all seven properties,
 * which matters because Clear resets nothing and pooled instances are reused.
 */
using GameFramework;
using GameFramework.Event;
using UnityEngine;

namespace Galvaro
{
    /// <summary>
    /// 轨迹鱼战机出现事件
    /// </summary>
    public sealed class CreateTrackFishEventArgs : GameEventArgs
    {
        /// <summary>
        /// 事件编号。
        /// </summary>
        public static readonly int EventId = typeof(CreateTrackFishEventArgs).GetHashCode();

        /// <summary>
        /// 事件编号。
        /// </summary>
        public override int Id
        {
            get
            {
                // Every instance returns the same EventId, so handlers subscribed with
                // CreateTrackFishEventArgs.EventId receive it.
                return EventId;
            }
        }

        /// <summary>
        /// 鱼ID
        /// </summary>
        public int FishMainID { get; set; }

        /// <summary>
        /// 鱼ID
        /// </summary>
        public int FishSubID { get; set; }

        /// <summary>
        /// 轨迹ID
        /// </summary>
        public int TrackID { get; set; }

        /// <summary>
        /// 刷新帧数
        /// </summary>
        public int UpdateFrames { get; set; }

        /// <summary>
        /// 鱼类型
        /// </summary>
        public int FishType { get; set; }

        /// <summary>
        /// 偏移位置
        /// </summary>
        public Vector2 Offset { get; set; } = Vector2.zero;

        /// <summary>
        /// 新手引导
        /// </summary>
        public GameEnumType.TOLLGATE_NOVICE_GUIDE_TYPE NoviceGuideType { get; set; }

        /// <summary>
        /// 创建鱼事件.
        /// </summary>
        public CreateTrackFishEventArgs()
        {
        }

        /// <summary>
        /// 创建出现鱼事件.
        /// </summary>
        /// <param name="nFishType">鱼类型编号.</param>
        /// <param name="nFishMainID">鱼z系列id.</param>
        /// <param name="nFishSubID">鱼z系列中自己id.</param>
        /// <param name="nTrackID">鱼轨迹编号.</param>
        /// <param name="nUpdateFrames">行为更新时间.</param>
        public static CreateTrackFishEventArgs Create(int nFishType, int nFishMainID, int nFishSubID, int nTrackID, int nUpdateFrames, Vector2 offset,
            GameEnumType.TOLLGATE_NOVICE_GUIDE_TYPE nNoviceGuide = GameEnumType.TOLLGATE_NOVICE_GUIDE_TYPE.TNGT_NONE)
        {
            // When the caller omits nNoviceGuide it is TNGT_NONE, so only spawns that explicitly
            // pass a guide type are marked for the novice guide.
            CreateTrackFishEventArgs nFishData = ReferencePool.Acquire<CreateTrackFishEventArgs>();
            nFishData.FishType = nFishType;
            nFishData.FishMainID = nFishMainID;
            nFishData.FishSubID = nFishSubID;
            nFishData.TrackID = nTrackID;
            nFishData.UpdateFrames = nUpdateFrames;
            // Offset is a Vector2 struct, so the stored value is a copy and later changes to the
            // caller's variable do not affect the event.
            nFishData.Offset = offset;
            nFishData.NoviceGuideType = nNoviceGuide;
            return nFishData;
        }

        public override void Clear()
        {
            
        }
    }
}
