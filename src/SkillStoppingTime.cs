/*
 * Plays a clock effect with DOTween: a sweep and a dish each turn one full circle in opposite
 * directions over the given duration, while a wave grows tenfold and fades out in one second.
 * SkillInit finds the child transforms and resets. SkillAnimationPlay initialises lazily and
 * activates the object. SkillReset kills the tweens, restores every transform and hides the object
 * again.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

namespace Galvaro
{
    public class SkillStoppingTime : MonoBehaviour
    {
        private List<Tweener> mTweenList = new List<Tweener>();
        private Transform mClockSweep;
        private Transform mClockDish;
        private Transform mClockWave;
        private SpriteRenderer mClockWaveSprite;

        public void SkillInit()
        {
            mClockSweep = transform.Find("ClockSweep");
            mClockDish = transform.Find("ClockDish");
            mClockWave = transform.Find("ClockWave");
            mClockWaveSprite = mClockWave.GetComponent<SpriteRenderer>();

            SkillReset();
        }

        public void SkillAnimationPlay(float nDuration = 10f)
        {
            if (!mClockSweep)
            {
                SkillInit();
            }

            // Earlier tweens are not killed here. They stay in mTweenList until SkillReset, so
            // reset between plays.
            gameObject.SetActive(true);
            
            // LocalAxisAdd adds the angle to the current rotation rather than targeting an angle,
            // so each call gives exactly one full turn.
            mTweenList.Add(mClockSweep.DOLocalRotate(new Vector3(0, 0, -360), nDuration, RotateMode.LocalAxisAdd).SetEase(Ease.Linear));
            mTweenList.Add(mClockDish.DOLocalRotate(new Vector3(0, 0, 360), nDuration, RotateMode.LocalAxisAdd).SetEase(Ease.Linear));
            mTweenList.Add(mClockWave.DOScale(10f, 1f).SetEase(Ease.Linear));
            mTweenList.Add(mClockWaveSprite.DOFade(0, 1f).SetEase(Ease.Linear));
        }

        public void SkillReset()
        {
            for (int i = 0; i < mTweenList.Count; i++)
            {
                mTweenList[i].Kill();
            }

            mTweenList.Clear();
            mClockSweep.localRotation = Quaternion.Euler(0,0,0);
            mClockDish.localRotation = Quaternion.Euler(0,0,0);
            // Opaque white undoes the wave's fade.
            mClockWaveSprite.color = new Color(1, 1,1,1);
            mClockWave.localScale = new Vector3(1, 1, 1);

            gameObject.SetActive(false);
        }
    }
}
