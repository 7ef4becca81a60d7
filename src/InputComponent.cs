/*
 * Turns single-pointer input into world-space touch events fired through the event component.
 * Start turns multi-touch off, and Update polls only the first touch each frame. A begin event
 * sets m_bTouch, move events fire only while it is set, and an end event clears it. vec holds the
 * last world point, and the end event reuses it. The mouse method follows the same flag rules.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using GameFramework;
using UnityGameFramework.Runtime;

namespace Galvaro
{
    public class InputComponent : GameFrameworkComponent
    {
        /// <summary>
        /// True between a begin and an end event, so moves with no begin recorded are dropped.
        /// </summary>
        private bool m_bTouch = false;
        private Vector3 vec;

        private void Start()
        {
            Input.multiTouchEnabled = false;
        }

        // Update is called once per frame
        void Update()
        {
            TouchInput();
        }

        /// <summary>
        /// 鼠标操作
        /// </summary>
        void MouseButtonInput()
        {
            if (Input.GetMouseButtonDown(0) && !EventSystem.current.IsPointerOverGameObject())
            {
                m_bTouch = true;

                vec = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                GameEntry.Event.Fire(this, InputEventArgs.Create(vec, GameEnumType.TOUCH_TYPE.TT_TOUCHBEGIN));
            }
            else if (Input.GetMouseButton(0) && !EventSystem.current.IsPointerOverGameObject())
            {
                if (m_bTouch)
                {
                    vec = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                    GameEntry.Event.Fire(this, InputEventArgs.Create(vec, GameEnumType.TOUCH_TYPE.TT_TOUCHMOVE));
                }
            }
            else if (Input.GetMouseButtonUp(0))
            {
                if (m_bTouch)
                    m_bTouch = false;
                // End fires with the last stored vec rather than the release position, and it
                // fires even when no begin was recorded.
                GameEntry.Event.Fire(this, InputEventArgs.Create(vec, GameEnumType.TOUCH_TYPE.TT_TOUCHEND));
            }
        }

        void TouchInput()
        {
            if (Input.touchCount >= 1)
            {
                // The UI check runs before every phase, so a touch over a UI element produces no
                // event, not even its end, and the flag keeps its value.
                if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId))
                {
                    return;
                }

                if (Input.GetTouch(0).phase == TouchPhase.Began)
                {
                    m_bTouch = true;
                    vec = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
                    GameEntry.Event.Fire(this, InputEventArgs.Create(vec, GameEnumType.TOUCH_TYPE.TT_TOUCHBEGIN));
                }
                else if (Input.GetTouch(0).phase == TouchPhase.Moved)
                {
                    if (m_bTouch)
                    {
                        vec = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
                        GameEntry.Event.Fire(this, InputEventArgs.Create(vec, GameEnumType.TOUCH_TYPE.TT_TOUCHMOVE));
                    }
                }
                else if (Input.GetTouch(0).phase == TouchPhase.Ended)
                {
                    // Only the Ended phase clears the flag; the Stationary and Canceled phases
                    // fall through without an event.
                    m_bTouch = false;
                    GameEntry.Event.Fire(this, InputEventArgs.Create(vec, GameEnumType.TOUCH_TYPE.TT_TOUCHEND));
                }
            }
        }
    }
}
