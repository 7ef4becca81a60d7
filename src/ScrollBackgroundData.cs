/*
 * Pooled data for a scrolling background: speed, image index and direction, plus the inherited
 * scale.
 */
using UnityEngine;
using System;
using GameFramework;
using UnityGameFramework.Runtime;

namespace Galvaro
{
    [Serializable]
    public class ScrollBackgroundData : BackgroundBasicData
    {
        //滚动背景的速度
        public float ScrollSpeed = 100f;
        //滚动图片的id
        public int BackgroundID = 1;
        //滚动方向 1：下 2：上 3：左 4：右
        public int Direction = 1;

        /// <summary>
        /// Takes an instance from ReferencePool and sets each field; rotation is always identity,
        /// and the Vector2 scale becomes a Vector3 with z 0. Direction values outside 1 to 4 are
        /// replaced by 1 in ScrollBackgroundLogic.OnShow.
        /// </summary>
        public static ScrollBackgroundData Create(int nBackgroundID, int nType,  int nBackgroundImgID, float mSpeed, UnityEngine.Vector3 pos, UnityEngine.Vector2 myscale, int direction, string strAssetPath)
        {
            ScrollBackgroundData bgData = ReferencePool.Acquire<ScrollBackgroundData>();
            bgData.Id = nBackgroundID;
            bgData.TypeId = nType;
            bgData.Position = pos;
            bgData.Rotation = Quaternion.identity;
            bgData.ScrollSpeed = mSpeed;
            bgData.BackgroundID = nBackgroundImgID;
            bgData.scale = myscale;
            bgData.Direction = direction;
            bgData.AssetPath = strAssetPath;

            return bgData;
        }
    }
}
