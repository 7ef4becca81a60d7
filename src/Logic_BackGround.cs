/*
 * Scrolls two stacked sprite backgrounds downward and leapfrogs them into an endless loop, and
 * swaps their sprite when a background change event arrives. OnEnable caches the renderers and
 * shows the first sprite. Start and OnBackgroundChange place bg1 at half a texture height and bg2
 * one height above it, and record those two Y values as the loop's rest positions.
 */
using GameFramework.Event;
using UnityEngine;
using UnityEngine.UI;
using Random = System.Random;

namespace Galvaro
{
    public class ScrollableBackground : MonoBehaviour
    {
        public Transform bg1;
        public Transform bg2;
        public Sprite[] Background;
        public float mSpeed = 100.0f;

        private float bg1PosY;
        private float bg2PosY;
        private SpriteRenderer sprRender1;
        private SpriteRenderer sprRender2;

        private Vector3 vTemp = new Vector3(0, 0, 0);

        /// <summary>
        /// sprRender1 is assigned in OnEnable, which Unity calls before Start, so this return only
        /// covers a missing renderer.
        /// </summary>
        void Start()
        {
            if (sprRender1 == null)
            {
                return;
            }

            Rect rect = sprRender1.sprite.textureRect;

            bg1.position = new Vector3(Camera.main.transform.position.x, rect.height * 0.5f, 900);

            bg2.position = new Vector3(Camera.main.transform.position.x, rect.height * 1.5f, 900);

            vTemp = bg1.position;
            bg1PosY = bg1.position.y;
            bg2PosY = bg2.position.y;

            // OnEnable has already subscribed by this point, so the check stops the handler from
            // being added twice.
            if (!GameEntry.Event.Check(LuaEventID.EVENT_BATTLE_CHANGE_BACKGROUND, OnBackgroundChange))
            {
                GameEntry.Event.Subscribe(LuaEventID.EVENT_BATTLE_CHANGE_BACKGROUND, OnBackgroundChange);
            }
        }

        public void OnBackgroundChange(object sender, GameEventArgs e)
        {
            // A Param1 of 1, 2 or 3 picks that sprite directly. Any other value picks index 1 or 2
            // at random, because the upper bound of Random.Next is exclusive. Index 0 is set only
            // in OnEnable.
            int scene = (int) (e as CommonEventArgs).Param1;

            if (scene == 1 || scene == 2 || scene == 3)
            {
                sprRender1.sprite = Background[scene];
                sprRender2.sprite = Background[scene];
            }
            else
            {
                System.Random ra = new Random();
                int SceneIndex = ra.Next(1, 3);
                sprRender1.sprite = Background[SceneIndex];
                sprRender2.sprite = Background[SceneIndex];
            }

            if (sprRender1 == null)
            {
                return;
            }

            Rect rect = sprRender1.sprite.textureRect;

            bg1.position = new Vector3(Camera.main.transform.position.x, rect.height * 0.5f, 900);

            bg2.position = new Vector3(Camera.main.transform.position.x, rect.height * 1.5f, 900);

            vTemp = bg1.position;
            bg1PosY = bg1.position.y;
            bg2PosY = bg2.position.y;
        }

        /// <summary>
        /// Once bg2 has moved down to bg1's rest Y, SwapPos snaps both back to the rest positions
        /// and swaps their roles, so the pair never drifts.
        /// </summary>
        void Update()
        {
            Vector3 translation = Vector3.down * Time.deltaTime * mSpeed;
            bg1.Translate(translation);
            bg2.Translate(translation);

            if (bg2.transform.position.y <= bg1PosY)
            {
                SwapPos();
            }
        }

        private void OnEnable()
        {
            GameEntry.Event.Subscribe(LuaEventID.EVENT_BATTLE_CHANGE_BACKGROUND, OnBackgroundChange);
            sprRender1 = bg1.GetComponent<SpriteRenderer>();
            sprRender2 = bg2.GetComponent<SpriteRenderer>();
            sprRender1.sprite = Background[0];
            sprRender2.sprite = Background[0];
        }

        /// <summary>
        /// Unsubscribes only if the handler is still registered, matching the guarded subscribe in
        /// Start.
        /// </summary>
        private void OnDisable()
        {
            if (GameEntry.Event.Check(LuaEventID.EVENT_BATTLE_CHANGE_BACKGROUND, OnBackgroundChange))
            {
                GameEntry.Event.Unsubscribe(LuaEventID.EVENT_BATTLE_CHANGE_BACKGROUND, OnBackgroundChange);
            }
        }

        /// <summary>
        /// Example with texture height 100: the rest Y values are 50 and 150. When bg2 reaches 50,
        /// bg1 sits at -50 and moves to 150, bg2 resets to 50, and the references swap so bg1 is
        /// again the lower one.
        /// </summary>
        void SwapPos()
        {
            vTemp.y = bg2PosY;
            bg1.position = vTemp;

            vTemp.y = bg1PosY;
            bg2.position = vTemp;

            Transform temp = bg1;
            bg1 = bg2;
            bg2 = temp;
        }
    }

    /// <summary>
    /// Holds only a sprite array for the inspector and has no behavior of its own.
    /// </summary>
    public class ScrollImg : MonoBehaviour
    {
        public Sprite[] BackgroundImage; // 序列帧背景图
    }
}
