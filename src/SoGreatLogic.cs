/*
 * Plays a short pop-up effect: a "+number" label, a main image that pops in, a glow behind it and
 * two background glows that slide along local x in opposite directions. The first Show finds the
 * child transforms by name and builds every DOTween sequence once, each stored paused with
 * auto-kill off. Every later Show only sets the text and position and restarts the stored
 * sequences. OnHide pauses them, OnDestroy kills and forgets them, and one sequence calls OnRemove
 * 1.42s after each start.
 */
using UnityEngine;
using UnityGameFramework.Runtime;
using System.Collections.Generic;
using DG.Tweening;
using System;

namespace Galvaro
{
    public class SoGreatLogic : EffectLogicBase
    {
        #region 字段
        private RectTransform mTransRoot;
        private RectTransform mTransImgGood;
        private RectTransform mTransImgGoodBgGlow;
        private RectTransform mTransImgGoodBgGlow1;
        private RectTransform mTransImgGoodGlow;
        private RectTransform mTransLabelIncreaseNumber;

        private TextMesh mLableIncreaseNumber;

        private List<Sequence> mListSequences = new List<Sequence>();

        private EffectSoGreatData mSoGreatData;
        /// <summary>
        /// Casts EffectData with as, so it yields null when the data is of another type; the result
        /// is cached until Release clears it.
        /// </summary>
        public EffectSoGreatData SoGreatData 
        {
            get
            {
                if (mSoGreatData == null)
                {
                    mSoGreatData = EffectData as EffectSoGreatData;
                }
                return mSoGreatData;
            }
        }
        #endregion


        #region 动画

        /// <summary>
        /// 动画显示
        /// </summary>
        public void ShowAnimation(long nShowNumber, Vector2 pos)
        {
            // 播放声音
            GameEntry.Sound.PlaySound(109);

            // 加号设置
            mLableIncreaseNumber.text = "+" + nShowNumber;
            // 位置设置
            mTransRoot.position = pos;

            // Concatenation turns 250 into "+250", and the Vector2 position becomes a Vector3 with
            // z 0. Restarting every stored sequence, delays included, replays the whole effect
            // from its first frame even if a previous play is still running.
            foreach (var item in mListSequences)
            {
                item.Restart(true);
            }
        }

        /// <summary>
        /// Start local position of ImgGoodBgGlow1; its later tweens change only x, so y stays at -9
        /// for the whole slide.
        /// </summary>
        private static Vector3 sLocalMove1 = new Vector3(513, -9, 0);
        private static Vector3 sImgGoodGlowScale = new Vector3(1.6f, 1.4f, 1f);


        /// <summary>
        /// Must run after Init has looked up the transforms, since every tween captures them. All
        /// sequences start together on restart, so the times below are measured from Show.
        /// </summary>
        private void InitAnimation()
        {
            #region GreatBackGlow1
            {
                float fStartScale = 0.1f;

                Sequence seq = DOTween.Sequence();

                // The zero-length move puts each replay back at (513, -9); the glow then reaches x
                // -9 at 0.12s and x -417 at 0.42s.
                seq.Append(mTransImgGoodBgGlow1.DOLocalMove(sLocalMove1, 0));
                seq.Append(mTransImgGoodBgGlow1.DOLocalMoveX(-9, 0.12f).SetEase(Ease.Linear));
                seq.Append(mTransImgGoodBgGlow1.DOLocalMoveX(-417, 0.3f).SetEase(Ease.Linear));
                // The 1s wait puts the OnRemove callback at 1.42s, after every other sequence here
                // has ended (the latest, the glow scale, ends at 0.56s).
                seq.AppendInterval(1);

                seq.AppendCallback(() =>
                {
                    OnRemove();
                });

                StoreAction(seq);

                Sequence seqX = DOTween.Sequence();
                // Width pulses from 0.1 to 7 in 0.11s and back to 0.1 by 0.48s, while the position
                // tween runs.
                seqX.Append(mTransImgGoodBgGlow1.DOScaleX(fStartScale, 0));
                seqX.Append(mTransImgGoodBgGlow1.DOScaleX(7, 0.11f).SetEase(Ease.Linear));
                seqX.Append(mTransImgGoodBgGlow1.DOScaleX(fStartScale, 0.37f).SetEase(Ease.Linear));
                StoreAction(seqX);

                SpriteRenderer imgGoodBgGlow1_Img = mTransImgGoodBgGlow1.GetComponent<SpriteRenderer>();
                Sequence alphaSeq = DOTween.Sequence();
                alphaSeq.Append(imgGoodBgGlow1_Img.DOFade(1, 0));
                alphaSeq.AppendInterval(0.23f);
                alphaSeq.Append(imgGoodBgGlow1_Img.DOFade(0, 0.27f).SetEase(Ease.Linear));
                StoreAction(alphaSeq);
            }
            #endregion

            #region GreatBackGlow
            {
                SpriteRenderer imgGoodBgGlow_Img;
                {
                    float fStartScale = 0.1f;

                    Sequence seq = DOTween.Sequence();
                    // Mirrors the glow above in the other direction: x -506 to -60 in 0.11s, then
                    // to 413 by 0.48s, with the same width pulse and fade.
                    seq.Append(mTransImgGoodBgGlow.DOLocalMoveX(-506, 0));
                    seq.Append(mTransImgGoodBgGlow.DOLocalMoveX(-60, 0.11f).SetEase(Ease.Linear));
                    seq.Append(mTransImgGoodBgGlow.DOLocalMoveX(413, 0.37f).SetEase(Ease.Linear));
                    StoreAction(seq);

                    Sequence seqX = DOTween.Sequence();
                    seqX.Append(mTransImgGoodBgGlow.DOScaleX(fStartScale, 0));
                    seqX.Append(mTransImgGoodBgGlow.DOScaleX(7, 0.11f).SetEase(Ease.Linear));
                    seqX.Append(mTransImgGoodBgGlow.DOScaleX(fStartScale, 0.37f).SetEase(Ease.Linear));
                    StoreAction(seqX);
                }

                {
                    imgGoodBgGlow_Img = mTransImgGoodBgGlow.GetComponent<SpriteRenderer>();

                    Sequence alphaSeq = DOTween.Sequence();
                    alphaSeq.Append(imgGoodBgGlow_Img.DOFade(1, 0));
                    alphaSeq.AppendInterval(0.23f);
                    alphaSeq.Append(imgGoodBgGlow_Img.DOFade(0, 0.27f).SetEase(Ease.Linear));
                    StoreAction(alphaSeq);
                }
            }
            #endregion

            #region GreatGlow
            {
                SpriteRenderer imgGoodGlow_Img;

                {
                    Sequence seq = DOTween.Sequence();
                    // Holds V301 for 0.03s, grows to V313 by 0.16s, then to sImgGoodGlowScale by
                    // 0.56s.
                    seq.Append(mTransImgGoodGlow.DOScale(V301, 0));
                    seq.AppendInterval(0.03f); // 30/1000
                    seq.Append(mTransImgGoodGlow.DOScale(V313, 0.13f).SetEase(Ease.Linear));
                    seq.Append(mTransImgGoodGlow.DOScale(sImgGoodGlowScale, 0.4f).SetEase(Ease.Linear));
                    StoreAction(seq);
                }

                {
                    imgGoodGlow_Img = mTransImgGoodGlow.GetComponent<SpriteRenderer>();

                    Sequence imgAlphaSeq = DOTween.Sequence();
                    // Invisible until 0.14s, then full alpha fading out over 0.4s, so the glow is
                    // seen only while it keeps growing.
                    imgAlphaSeq.Append(imgGoodGlow_Img.DOFade(0, 0));
                    imgAlphaSeq.AppendInterval(0.14f);
                    imgAlphaSeq.Append(imgGoodGlow_Img.DOFade(1, 0));
                    imgAlphaSeq.Append(imgGoodGlow_Img.DOFade(0, 0.4f).SetEase(Ease.Linear));

                    StoreAction(imgAlphaSeq);
                }
            }
            #endregion

            #region GreatGood
            {
                SpriteRenderer imgGood_Img;

                {
                    Sequence seq = DOTween.Sequence();
                    seq.Append(mTransImgGood.DOScale(V301, 0));
                    // Hides the number at each replay and shows it again at 0.16s, once the image
                    // has reached V313; the image then settles at V31 by 0.24s.
                    seq.AppendCallback(() =>
                    {
                        mLableIncreaseNumber.gameObject.SetActive(false);
                    });
                    seq.AppendInterval(0.03f); // 30/1000
                    seq.Append(mTransImgGood.DOScale(V313, 0.13f).SetEase(Ease.Linear));
                    seq.AppendCallback(() =>
                    {
                        mLableIncreaseNumber.gameObject.SetActive(true);
                    });
                    seq.Append(mTransImgGood.DOScale(V31, 0.08f).SetEase(Ease.Linear));
                    StoreAction(seq);
                }

                {
                    imgGood_Img = mTransImgGood.GetComponent<SpriteRenderer>();

                    Sequence imgAlphaSeq = DOTween.Sequence();
                    // The image turns fully visible at 0.03s and has no fade-out, so it stays
                    // visible until the effect is removed.
                    imgAlphaSeq.Append(imgGood_Img.DOFade(0, 0));
                    imgAlphaSeq.AppendInterval(0.03f); // 30/1000
                    imgAlphaSeq.Append(imgGood_Img.DOFade(1, 0));

                    StoreAction(imgAlphaSeq);
                }
            }
            #endregion
        }


        /// <summary>
        /// 存储动画
        /// </summary>
        private void StoreAction(Sequence seq)
        {
            // Auto-kill is off so a completed sequence stays usable for Restart on the next Show;
            // pausing keeps it from playing as soon as it is built.
            mListSequences.Add(seq);
            seq.SetAutoKill(false);
            seq.Pause();
        }

        /// <summary>
        /// 生命周期
        /// </summary>
        public void OnDestroy()
        {
            // Kill(false) stops without jumping to the end; with the list cleared, a later Show
            // would run Init again and build fresh sequences.
            foreach (Sequence item in mListSequences)
            {
                item.Kill(false);
            }
            mListSequences.Clear();
        }
        #endregion

        #region 得到数据

        public override GameEnumType.EFFECT_DISPLAY_TYPE DisplayType
        {
            get
            {
                return GameEnumType.EFFECT_DISPLAY_TYPE.EDT_ONE_BY_ONE;
            }
        }

        public override void Show()
        {
            // Only the first Show, or the first after OnDestroy, finds the children and builds the
            // sequences.
            if (mListSequences.Count <= 0)
            {
                Init();
            }
            ShowAnimation(SoGreatData.DisplayNumber, SoGreatData.DisplayPosition);
        }

        #endregion

        // Use this for initialization
        void Init()
        {
            // The child names must match the root's children: Find returns null for a missing one,
            // and the GetComponent call or tween set-up on it would then throw.
            gameObject.SetActive(true);
            mTransRoot = gameObject.GetComponent<RectTransform>();
            mTransImgGood = mTransRoot.Find("ImgGood") as RectTransform;
            mTransImgGoodBgGlow = mTransRoot.Find("ImgGoodBgGlow") as RectTransform;
            mTransImgGoodBgGlow1 = mTransRoot.Find("ImgGoodBgGlow1") as RectTransform;
            mTransImgGoodGlow = mTransRoot.Find("ImgGoodGlow") as RectTransform;
            mTransLabelIncreaseNumber = mTransRoot.Find("LabelIncreaseNumber") as RectTransform;

            mLableIncreaseNumber = mTransLabelIncreaseNumber.GetComponent<TextMesh>();

            InitAnimation();
        }

        /// <summary>
        /// 关闭逻辑
        /// </summary>
        protected override void OnHide(bool isShutdown, object userData)
        {
            foreach (Sequence item in mListSequences)
            {
                item.Pause();
            }
            base.OnHide(isShutdown, userData);
        }

        protected override void Release()
        {
            // Drops the cached cast so SoGreatData reads EffectData afresh next time.
            base.Release();
            mSoGreatData = null;
        }
    }
}
