/*
 * Endless scrolling background made of two child sprites placed one image length apart along the
 * scroll axis. OnShow picks the image, scale and start positions and records each tile's start
 * coordinate; Update moves both tiles every frame, and SwapPos jumps the trailing tile behind the
 * other once the leading one reaches the first start point, then swaps the references. While
 * enabled it handles two events: one stores an image id for the next OnShow, the other shakes the
 * whole background.
 */
using UnityEngine;
using DG.Tweening;
using GameFramework;
using System;
using GameFramework.Event;
using UnityGameFramework.Runtime;

namespace Galvaro
{
    public class ScrollBackgroundLogic : BackgroundBasicLogic
    {
        [SerializeField]
        private ScrollBackgroundData mBackgroundData = null;
        
        /// <summary>
        /// After each swap bg1 names the tile at the first start point and bg2 the one behind it.
        /// </summary>
        public Transform bg1;
        public Transform bg2;
        public Sprite[] Background;
        /// <summary>
        /// Start coordinates on the scroll axis, y for up and down and x for left and right,
        /// recorded in OnShow and reused by SwapPos.
        /// </summary>
        public float bg1Pos;
        public float bg2Pos;
        public ScrollImg Image;
        private SpriteRenderer sprRender1;
        private SpriteRenderer sprRender2;
        private Vector3 vTemp = new Vector3(0f, 0f, 0f);
        private Vector3 scrollDirection = Vector3.zero;

        //背景切换，用于消息更改背景
        private int changedImgId = -1;

        public new ScrollBackgroundData BackgroundDataInfo { get => mBackgroundData; set => mBackgroundData = value; }
        
        private void Awake()
        {
            // Children are looked up by name, so the prefab needs SprBg1 and SprBg2 under this
            // object.
            Image = GetComponentInChildren<ScrollImg>();
            if (Image == null)
            {
                Log.Error("Background Awake Error! Image is invalid!");
            }

            bg1 = transform.Find("SprBg1");
            if (bg1 == null)
            {
                Log.Error("Background Awake Error! bg1 is invalid!");
            }

            bg2 = transform.Find("SprBg2");
            if (bg2 == null)
            {
                Log.Error("Background Awake Error! bg1 is invalid!");
            }

            sprRender1 = bg1.GetComponent<SpriteRenderer>();
            sprRender2 = bg2.GetComponent<SpriteRenderer>();
        }

        protected override void OnShow(object userData)
        {
            base.OnShow(userData);

            BackgroundDataInfo = userData as ScrollBackgroundData;
            if (BackgroundDataInfo == null)
            {
                Log.Error("ScrollBackgroundLogic data is invalid!");
                return;
            }

            // Without the first renderer the show stops here, before any image or position is set.
            if (sprRender1 == null)
            {
                return;
            }
            //背景切换
            if (changedImgId != -1)
            {
                // A change requested by event is applied once and then cleared back to -1.
                BackgroundDataInfo.BackgroundID = changedImgId;
                changedImgId = -1;
            }
            //背景图片设定
            if (BackgroundDataInfo.BackgroundID < Image.BackgroundImage.Length && BackgroundDataInfo.BackgroundID > 0)
            {
                // Valid ids run from 1 to Length - 1; index 0 is never chosen, here or by the
                // random fallback, whose upper bound Next excludes. Example: with 5 images, id 7
                // or 0 gives a random index from 1 to 4.
                sprRender1.sprite = Image.BackgroundImage[BackgroundDataInfo.BackgroundID];
                sprRender2.sprite = Image.BackgroundImage[BackgroundDataInfo.BackgroundID];
            }
            else
            {
                //随机
                int rndIndex = new System.Random().Next(1, Image.BackgroundImage.Length);

                sprRender1.sprite = Image.BackgroundImage[rndIndex];
                sprRender2.sprite = Image.BackgroundImage[rndIndex];
            }

            // Scale is set on each tile, while the positions below use the texture rect's pixel
            // size unscaled.
            bg1.localScale = BackgroundDataInfo.scale;
            bg2.localScale = BackgroundDataInfo.scale;

            Rect rect1 = sprRender1.sprite.textureRect;

            //初始化背景的大小和位置
            //方向 1：下 2：上 3：左 4：右
            if (BackgroundDataInfo.Direction == (int)CommonConstant.ScrollImgDirection.Down)
            {
                // For Down with a rect height of 1024, bg1 sits at y 512 and bg2 at 1536, directly
                // above it; both take the camera's x and z 900.
                bg1.position = new Vector3(Camera.main.transform.position.x, rect1.height * 0.5f, 900f);
                bg2.position = new Vector3(Camera.main.transform.position.x, rect1.height * 1.5f, 900f);
                scrollDirection = Vector3.down;
                bg1Pos = bg1.position.y;
                bg2Pos = bg2.position.y;
            }
            else if (BackgroundDataInfo.Direction == (int)CommonConstant.ScrollImgDirection.Up)
            {
                bg1.position = new Vector3(Camera.main.transform.position.x, rect1.height * 0.5f, 900f);
                // For Up the second tile goes below, at -0.5 heights, because the tiles move
                // upward.
                bg2.position = new Vector3(Camera.main.transform.position.x, rect1.height * -0.5f, 900f);
                scrollDirection = Vector3.up;
                bg1Pos = bg1.position.y;
                bg2Pos = bg2.position.y;
            }
            else if (BackgroundDataInfo.Direction == (int)CommonConstant.ScrollImgDirection.Left)
            {
                bg1.position = new Vector3(rect1.width * 0.5f, Camera.main.transform.position.y, 900f);
                bg2.position = new Vector3(rect1.width * 1.5f, Camera.main.transform.position.y, 900f);
                scrollDirection = Vector3.left;
                bg1Pos = bg1.position.x;
                bg2Pos = bg2.position.x;
            }
            else if (BackgroundDataInfo.Direction == (int)CommonConstant.ScrollImgDirection.Right)
            {
                bg1.position = new Vector3(rect1.width * 0.5f, Camera.main.transform.position.y, 900f);
                // For Right the second tile sits to the left of the first for the same reason.
                bg2.position = new Vector3(rect1.width * -0.5f, Camera.main.transform.position.y, 900f);
                scrollDirection = Vector3.right;
                bg1Pos = bg1.position.x;
                bg2Pos = bg2.position.x;
            }
            else
            {
                // Any other direction falls back to Down and writes 1 back, so SwapPos, which
                // branches on Direction, treats it as Down.
                BackgroundDataInfo.Direction = 1;
                bg1.position = new Vector3(Camera.main.transform.position.x, rect1.height * 0.5f, 900f);
                bg2.position = new Vector3(Camera.main.transform.position.x, rect1.height * 1.5f, 900f);
                scrollDirection = Vector3.down;
                bg1Pos = bg1.position.y;
                bg2Pos = bg2.position.y;
            }

            // Keeps the off-axis coordinates and z 900 for SwapPos, which overwrites only the
            // scroll-axis part.
            vTemp = bg1.position;
        }

        // Start is called before the first frame update
        void Start()
        {

        }

        public void OnBackgroundChange(object sender, GameEventArgs e)
        {
            // Only stores the id; the shown image changes on the next OnShow, not at once.
            int nChangeImgID = (int)(e as CommonEventArgs).Param1;

            changedImgId = nChangeImgID;

        }

        public void OnBackgroundShock(object sender, GameEventArgs e)
        {
            CommonEventArgs _params = e as CommonEventArgs;
            // Param1 is cast to int before use as the shake amplitude on x and y, so any fraction
            // is dropped.
            float pos = (int)_params.Param1;
            float time = 1f;
            if (_params.Param2 != 0)
            {
                // Param2 is read in hundredths of a second: 150 gives 1.5 s, and 0 keeps the 1 s
                // default.
                time = _params.Param2 / 100f;
            }
            //震动方向
            transform.DOShakePosition(time, new Vector3(pos, pos, 0), 10, 90, false, true);

        }

        // Update is called once per frame
        void Update()
        {
            // Example: speed 100 and a 0.016 s frame move each tile 1.6 units toward
            // scrollDirection.
            Vector3 vPosOffset = scrollDirection * Time.deltaTime * BackgroundDataInfo.ScrollSpeed;

            bg1.Translate(vPosOffset);
            bg2.Translate(vPosOffset);

            SwapPos();
        }

        private void OnEnable()
        {
            GameEntry.Event.Subscribe(LuaEventID.EVENT_BATTLE_CHANGE_BACKGROUND, OnBackgroundChange);
            GameEntry.Event.Subscribe(LuaEventID.EVENT_BATTLE_SHOCK_BACKGROUND, OnBackgroundShock);
        }

        private void OnDisable()
        {
            // Each Unsubscribe is guarded by Check, so only handlers still registered are removed.
            if (GameEntry.Event.Check(LuaEventID.EVENT_BATTLE_CHANGE_BACKGROUND, OnBackgroundChange))
            {
                GameEntry.Event.Unsubscribe(LuaEventID.EVENT_BATTLE_CHANGE_BACKGROUND, OnBackgroundChange);
            }
            if (GameEntry.Event.Check(LuaEventID.EVENT_BATTLE_SHOCK_BACKGROUND, OnBackgroundShock))
            {
                GameEntry.Event.Unsubscribe(LuaEventID.EVENT_BATTLE_SHOCK_BACKGROUND, OnBackgroundShock);
            }
        }

        //交换位置
        void SwapPos()
        {
            //方向 1：下 2：上 3：左 4：右
            if (BackgroundDataInfo.Direction == (int)CommonConstant.ScrollImgDirection.Down)
            {
                //到达初始位置，替换到另外一边
                if (bg2.transform.position.y <= bg1Pos)
                {
                    // Down example with height 1024: once bg2 falls to 512 or below, bg1, now near
                    // -512, jumps to 1536 and bg2 snaps to 512, dropping this frame's overshoot;
                    // the references then swap so bg2 is again the tile above.
                    vTemp.y = bg2Pos;
                    bg1.position = vTemp;
                    vTemp.y = bg1Pos;
                    bg2.position = vTemp;
                    Transform tempPos = bg1;
                    bg1 = bg2;
                    bg2 = tempPos;
                }
            }
            else if (BackgroundDataInfo.Direction == (int)CommonConstant.ScrollImgDirection.Up)
            {
                //到达初始位置，替换到另外一边
                if (bg2.transform.position.y >= bg1Pos)
                {
                    // Same swap mirrored for Up: the tile below reaching the start point triggers
                    // it.
                    vTemp.y = bg2Pos;
                    bg1.position = vTemp;
                    vTemp.y = bg1Pos;
                    bg2.position = vTemp;
                    Transform tempPos = bg1;
                    bg1 = bg2;
                    bg2 = tempPos;
                }
            }
            else if (BackgroundDataInfo.Direction == (int)CommonConstant.ScrollImgDirection.Left)
            {
                //到达初始位置，替换到另外一边
                if (bg2.transform.position.x <= bg1Pos)
                {
                    // Left applies the Down rule on x.
                    vTemp.x = bg2Pos;
                    bg1.position = vTemp;
                    vTemp.x = bg1Pos;
                    bg2.position = vTemp;
                    Transform tempPos = bg1;
                    bg1 = bg2;
                    bg2 = tempPos;
                }
            }
            else if (BackgroundDataInfo.Direction == (int)CommonConstant.ScrollImgDirection.Right)
            {
                //到达初始位置，替换到另外一边
                if (bg2.transform.position.x >= bg1Pos)
                {
                    // Right applies the Up rule on x.
                    vTemp.x = bg2Pos;
                    bg1.position = vTemp;
                    vTemp.x = bg1Pos;
                    bg2.position = vTemp;
                    Transform tempPos = bg1;
                    bg1 = bg2;
                    bg2 = tempPos;
                }
            }
        }
    }
}
