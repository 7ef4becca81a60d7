/*
 * Test behaviour; its only action is that the second button handler starts the boss novice guide.
 */
using UnityEngine;

public class MyTestUI : MonoBehaviour
{
    void Start()
    {
        
        
    }

    void Update()
    {
        
    }

    public void OnClickTest1()
    {

    }

    public void OnClickTest2()
    {
        Singleton<Galvaro.NoviceGuideManager>.Instance.StartBossNoviceGuide();
    }
}
