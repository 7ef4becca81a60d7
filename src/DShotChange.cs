/*
 * Cycles through the BaseShot components found under a DShotController and keeps one of them
 * active at a time. Start hides every shot except the first. ChangeShot hides the current shot and
 * steps the index forward or back with wraparound. It then shows the new shot, hands it to the
 * controller's mShot and writes its GameObject name to mText.
 */
using Galvaro;
using UnityEngine;
using UnityEngine.UI;

public class DShotChange : MonoBehaviour
{
    [SerializeField]
    private DShotController mDShotController;
    public Text mText;
    private BaseShot[] mBaseShots;
    private int mNowIndex;

    // Start is called before the first frame update
    void Start()
    {
        ShotInitialize();
    }

    private void ShotInitialize()
    {
        mBaseShots = mDShotController.GetComponentsInChildren<BaseShot>();

        if (mBaseShots != null)
        {
            // Starting the loop at 1 leaves index 0 active, which matches mNowIndex's default of
            // 0.
            for (int i = 1; i < mBaseShots.Length; i++)
            {
                mBaseShots[i].gameObject.SetActive(false);
            }
        }
    }
    public void ChangeShot(bool isNext)
    {
        if (mBaseShots == null) { return; }

        mBaseShots[mNowIndex].gameObject.SetActive(false);

        if (isNext)
        {
            mNowIndex += 1;

            // Wraps around: with 3 shots, stepping forward from index 2 returns to 0, and stepping
            // back from 0 lands on 2.
            if (mNowIndex > mBaseShots.Length-1)
            {
                mNowIndex = 0;
            }

        }
        else
        {
            mNowIndex -= 1;

            if (mNowIndex < 0)
            {
                mNowIndex = mBaseShots.Length-1;
            }

        }

        mBaseShots[mNowIndex].gameObject.SetActive(true);
        mDShotController.mShot = mBaseShots[mNowIndex];
        mText.text = mBaseShots[mNowIndex].gameObject.name;
    }
}
