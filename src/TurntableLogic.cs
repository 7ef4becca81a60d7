/*
 * Plays a counter effect around a rotating image: the number label is set, the root placed, and
 * every stored DOTween sequence restarted together. The first Show finds the child transforms by
 * name, raises the label's sorting order and builds the sequences, each kept paused with auto-kill
 * off so it can be replayed. OnHide pauses them and OnDestroy kills and clears them. The root
 * scales in, holds and scales out, then calls OnRemove 2.98s after each start, while the spin and
 * the number's wobble loop without end.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityGameFramework.Runtime;
using System;
using DG.Tweening;

namespace Galvaro
{
    public class TurntableLogic : EffectLogicBase
    {
        #region 字段
        private RectTransform mTransRoot;
        private RectTransform mTransGlow2;
        private RectTransform mTransGlow1;
        private RectTransform mTransGlow;
        private RectTransform mTransTurntable;
        private RectTransform mTransNumber;

        private TextMesh mLabelNumber;

        private List<Sequence> mListSequences = new List<Sequence>();

        public override GameEnumType.EFFECT_DISPLAY_TYPE DisplayType
        {
            get
            {
                return GameEnumType.EFFECT_DISPLAY_TYPE.EDT_WITHOUT_LIMIT;
            }
        }

        /// <summary>
        /// Cached as-cast of EffectData, null when the data is of another type, cleared by Release.
        /// </summary>
        private EffectTurntableData mTurntableData;
        public EffectTurntableData TurntableData
        {
            get
            {
                if (mTurntableData == null)
                {
                    mTurntableData = EffectData as EffectTurntableData;
                }
                return mTurntableData;
            }
        }

        #endregion


        #region 动画
        /// <summary>
        /// 动画显示
        /// </summary>
        public void ShowAnimation(long nShowNumber, Vector3 displayPos)
        {
            GameEntry.Sound.PlaySound(112);

            // No plus sign is added here, so 40 shows as "40". Restarting every sequence replays
            // all of them from the start, loops included, even mid-play.
            mLabelNumber.text = nShowNumber.ToString();
            mTransRoot.position = displayPos;

            foreach (var item in mListSequences)
            {
                item.Restart(true);
            }
        }

        #region 数字
        /// <summary>
        /// Rotations for the number's wobble: it starts at 10° on z and swings between -20° and
        /// 20°.
        /// </summary>
        static Vector3 sDoRotate1 = new Vector3(0, 0, 10);
        static Vector3 sDoRotate2 = new Vector3(0, 0, 20);
        static Vector3 sDoRotate3 = new Vector3(0, 0, -20);
        #endregion

        /// <summary>
        /// 存储动画
        /// </summary>
        private void StoreAction(Sequence seq)
        {
            // Auto-kill off keeps finished sequences replayable by Restart; pausing keeps them
            // from playing as soon as they are built.
            mListSequences.Add(seq);
            seq.SetAutoKill(false);
            seq.Pause();
        }

        /// <summary>
        /// 生命周期
        /// </summary>
        public void OnDestroy()
        {
            // Kill(false) stops without completing; the emptied list makes the next Show rebuild
            // everything through Init.
            foreach (Sequence item in mListSequences)
            {
                item.Kill(false);
            }
            mListSequences.Clear();
        }
        #endregion

        public override void Show()
        {
            // Only the first Show, or the first after OnDestroy, finds the children and builds the
            // sequences.
            if (mListSequences.Count <= 0)
            {
                Init();
            }
            ShowAnimation(TurntableData.DisplayNumber, TurntableData.Position);
        }

        /// <summary>
        /// 关闭逻辑
        /// </summary>
        protected override void OnHide(bool isShutdown, object userData)
        {
            // Pausing also halts the endless spin and wobble while hidden; the next Show restarts
            // them.
            foreach (Sequence item in mListSequences)
            {
                item.Pause();
            }
            base.OnHide(isShutdown, userData);
        }

        protected override void Release()
        {
            base.Release();
            mTurntableData = null;
        }

        void Init()
        {
            gameObject.SetActive(true);
            // Find returns null for a missing child name, and the later GetComponent or tween
            // set-up on it would then throw.
            mTransRoot = gameObject.GetComponent<RectTransform>();
            mTransGlow2 = mTransRoot.Find("ImgTurntableGlow2") as RectTransform;
            mTransGlow1 = mTransRoot.Find("ImgTurntableGlow1") as RectTransform;
            mTransGlow = mTransRoot.Find("ImgTurntableGlow") as RectTransform;
            mTransTurntable = mTransRoot.Find("ImgTurntable") as RectTransform;
            mTransNumber = mTransRoot.Find("LabelDisplayNumber") as RectTransform;

            mLabelNumber = mTransNumber.GetComponent<TextMesh>();

            // A higher sortingOrder draws the text after same-layer renderers with a lower order,
            // so the number appears in front of them.
            mLabelNumber.GetComponent<MeshRenderer>().sortingOrder = 1;

            InitAnimation();
        }

        private void InitAnimation()
        {
            #region Turntable
            {
                // The endless spin is stored like the others, so OnHide pauses it, each Show
                // restarts it and OnDestroy kills it.
                Sequence seq = DOTween.Sequence();
                // FastBeyond360 makes the tween turn a full 360° instead of taking the shortest
                // path to an equal angle; with SetLoops(-1) this gives one turn per second
                // forever.
                seq.Append(mTransTurntable.DOLocalRotate(new Vector3(0, 0, 360), 1.0f, RotateMode.FastBeyond360).SetEase(Ease.Linear));
                seq.SetLoops(-1);

                StoreAction(seq);
            }
            #endregion

            #region TurntableRoot
            {
                Sequence seq = DOTween.Sequence();

                // Scales from V30 through V311 to V31 in 0.36s, holds until 2.04s, goes through
                // V312 back to V30 by 2.48s, then waits 0.5s more, so OnRemove runs at 2.98s; no
                // other sequence here calls it.
                seq.Append(mTransRoot.DOScale(V30, 0));
                seq.Append(mTransRoot.DOScale(V311, 0.16f).SetEase(Ease.Linear));
                seq.Append(mTransRoot.DOScale(V31, 0.2f).SetEase(Ease.Linear));
                seq.AppendInterval(1.68f);
                seq.Append(mTransRoot.DOScale(V312, 0.28f).SetEase(Ease.Linear));
                seq.Append(mTransRoot.DOScale(V30, 0.16f).SetEase(Ease.Linear));
                seq.AppendInterval(0.5f);

                seq.AppendCallback(() =>
                    {
                        OnRemove();
                    });

                StoreAction(seq);
            }
            #endregion

            #region TurntableGlow1
            {
                SpriteRenderer imgGlow_Img;
                {
                    imgGlow_Img = mTransGlow1.GetComponent<SpriteRenderer>();

                    Sequence seq = DOTween.Sequence();

                    // Two flashes: the glow grows to V316 over 0.42–0.95s and again over
                    // 1.63–2.18s, each time snapping to full alpha and fading out while it grows,
                    // and it stays transparent while shrinking back to V31 in between.
                    seq.Append(mTransGlow1.DOScale(V31, 0));
                    seq.AppendInterval(0.42f);
                    seq.Append(mTransGlow1.DOScale(V316, 0.53f).SetEase(Ease.Linear));
                    seq.Append(mTransGlow1.DOScale(V31, 0.68f).SetEase(Ease.Linear));
                    seq.Append(mTransGlow1.DOScale(V316, 0.55f).SetEase(Ease.Linear));

                    StoreAction(seq);
                }
                Sequence imgAlphaSeq = DOTween.Sequence();

                imgAlphaSeq.Append(imgGlow_Img.DOFade(0, 0));
                imgAlphaSeq.AppendInterval(0.42f);
                imgAlphaSeq.Append(imgGlow_Img.DOFade(1, 0));
                imgAlphaSeq.Append(imgGlow_Img.DOFade(0, 0.53f).SetEase(Ease.Linear));
                imgAlphaSeq.AppendInterval(0.68f);
                imgAlphaSeq.Append(imgGlow_Img.DOFade(1, 0));
                imgAlphaSeq.Append(imgGlow_Img.DOFade(0, 0.55f).SetEase(Ease.Linear));

                StoreAction(imgAlphaSeq);
            }
            #endregion

            #region TurntableGlow2
            {
                SpriteRenderer imgGlow2_Img;
                {
                    imgGlow2_Img = mTransGlow2.GetComponent<SpriteRenderer>();

                    Sequence seq = DOTween.Sequence();

                    // One 1.23s cycle (V315 to V316 to V31 to V315) played twice; with the default
                    // restart loop type each cycle begins again from its zero-length first step.
                    seq.Append(mTransGlow2.DOScale(V315, 0));
                    seq.Append(mTransGlow2.DOScale(V316, 0.13f).SetEase(Ease.Linear));
                    seq.Append(mTransGlow2.DOScale(V31, 0.68f).SetEase(Ease.Linear));
                    seq.Append(mTransGlow2.DOScale(V315, 0.42f).SetEase(Ease.Linear));
                    seq.SetLoops(2);

                    StoreAction(seq);
                }

                Sequence alphaSeq = DOTween.Sequence();

                // Alpha drops from 0.25 to 0 in 0.13s, stays at 0 until 0.83s, then jumps to 1 and
                // eases back to 0.25 by 1.25s; this also plays twice.
                alphaSeq.Append(imgGlow2_Img.DOFade(0.25f, 0));
                alphaSeq.Append(imgGlow2_Img.DOFade(0, 0.13f).SetEase(Ease.Linear));
                alphaSeq.AppendInterval(0.70f);
                alphaSeq.Append(imgGlow2_Img.DOFade(1, 0));
                alphaSeq.Append(imgGlow2_Img.DOFade(0.25f, 0.42f).SetEase(Ease.Linear));
                alphaSeq.SetLoops(2);

                StoreAction(alphaSeq);
            }
            #endregion

            #region TurntableGlow
            {
                SpriteRenderer imgTurntableGlow_Img;
                {
                    imgTurntableGlow_Img = mTransGlow.GetComponent<SpriteRenderer>();

                    Sequence seq = DOTween.Sequence();

                    // Grows from V31 to V316 in 0.55s and holds 0.7s, twice; the alpha sequence
                    // below fades from 1 to 0 over the same 0.55s, so each pulse expands while
                    // disappearing.
                    seq.Append(mTransGlow.DOScale(V31, 0));
                    seq.Append(mTransGlow.DOScale(V316, 0.55f).SetEase(Ease.Linear));
                    seq.AppendInterval(0.70f);
                    seq.SetLoops(2);

                    StoreAction(seq);
                }

                Sequence alphaSeq = DOTween.Sequence();

                alphaSeq.Append(imgTurntableGlow_Img.DOFade(1, 0));
                alphaSeq.Append(imgTurntableGlow_Img.DOFade(0f, 0.55f).SetEase(Ease.Linear));
                alphaSeq.AppendInterval(0.70f);
                alphaSeq.SetLoops(2);

                StoreAction(alphaSeq);

            }
            #endregion

            #region ImgNumber
            {
                Sequence seq = DOTween.Sequence();
                // DORotate sets the world rotation to 10° at once; the two DOLocalRotate steps
                // then swing the local rotation to -20° and 20°, 0.2s each, and every endless loop
                // snaps back to the first step.
                seq.Append(mTransNumber.DORotate(sDoRotate1, 0));
                seq.Append(mTransNumber.DOLocalRotate(sDoRotate3, 0.2f).SetEase(Ease.Linear));
                seq.Append(mTransNumber.DOLocalRotate(sDoRotate2, 0.2f).SetEase(Ease.Linear));
                seq.SetLoops(-1);
                StoreAction(seq);
            }
            #endregion
        }
    }
}
