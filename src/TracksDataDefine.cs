/*
 * Data shapes for track assets: randswatch entries list timed frames with int ids, script entries
 * list offset frames, and track entries list points with a position and an angle. The Serializable
 * classes are stored in the asset lists. GameLineupGroup and GameLineupSection lack the attribute
 * and keep their values in properties, so Unity serialization does not store them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Galvaro
{
	public class TracksDataDefine
	{
        [Serializable]
		public sealed class GameRandswatchFrame
		{
			public int mFishType = 0;
			public int mTrackID = 0;
			public int mScriptID = 0;
			public int mGroupTrackID = 0;
			public int mAppearFrame = 0;
            public int mFishMainID = 0;
        }

        [Serializable]
        public sealed class GameBossRandswatchFrame
        {
            public int mBossAppearFrame = 0;
        }

		[Serializable]
		public sealed class GameRandswatchInfo
		{
			public int mID = 0;
			/// <summary>
			/// Both lists start empty rather than null, so a newly built entry can be appended to
			/// at once.
			/// </summary>
			public List<GameRandswatchFrame> mLisRandswatchFrames = new List<GameRandswatchFrame>();
            public List<GameBossRandswatchFrame> mLisBossRandswatchFrames = new List<GameBossRandswatchFrame>();
        }

        //单个阵列组信息
        public sealed class GameLineupGroup
        {
            public int ScriptID { get; set; } = 0;
            public int AppearFrame { get; set; } = 0;
            public int FishMainID { get; set; } = 0;
        }

        //整个波次信息: 激光，导弹，奖励宝箱
        public sealed class GameLineupSection
        {
            public int StartFrame { get; set; } = 0;
            public int EndFrame { get; set; } = 0;              //波次结束帧
            public List<GameLineupGroup> mLisScriptsInLinup = new List<GameLineupGroup>();   //阵列组
        }

        //阵列组信息
        [Serializable]
        public sealed class GameScriptFrame
		{
			public Vector2 Offset = Vector2.zero;
			public int AppearFrame = 0;
			public int TrackID = 0;
            public int FishType = 0;
		}
        [Serializable]
		public sealed class GameScriptInfo
		{
			public int mID = 0;
			public List<GameScriptFrame> mLisScriptFrames = new List<GameScriptFrame>();
		}

        //运动轨迹坐标信息
        [Serializable]
        public sealed class GameTrackPoint
        {
            /// <summary>
            /// Vector2 is a struct, so without an initializer this starts at zero.
            /// </summary>
            public Vector2 Pos;
            public float Angle = 0f;    //角度
        }
        
        [Serializable]
        public sealed class GameTrackInfo
        {
            public int mID = 0;
            /// <summary>
            /// Points are kept in list order; nothing here sorts or checks them.
            /// </summary>
            public List<GameTrackPoint> mLisTrackPoints = new List<GameTrackPoint>();
        }
    }
}
