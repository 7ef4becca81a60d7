using UnityEngine;

public class DPlayer : MonoBehaviour
{
    public float mSmooth;

    Vector3 nowTagertPos;


    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButton(0))
        {

            // Z of 10 is the depth in front of the camera where the cursor point is placed.
            nowTagertPos = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10));

            // Covers mSmooth*deltaTime of the remaining gap each frame; mSmooth 5 at 60 fps gives
            // about 0.083.
            this.transform.position = Vector3.Lerp(this.transform.position, nowTagertPos, mSmooth * Time.deltaTime);
        }

    }
}
