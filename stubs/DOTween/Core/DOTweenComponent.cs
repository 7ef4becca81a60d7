// Stand-in for DOTween's hidden DOTweenComponent: the engine stand-in's frame loop calls its
// Update, which advances all tweens; destroying it (e.g. EngineLoop.Reset) ends them all.
namespace DG.Tweening.Core
{
    using UnityEngine;

    public class DOTweenComponent : MonoBehaviour
    {
        private void Update()
        {
            DOTween.Update(Time.deltaTime, Time.unscaledDeltaTime);
        }

        private void OnDestroy()
        {
            DOTween.Clear();
        }
    }
}
