using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace Lui
{
    /// <summary>
    /// A joystick. The pointer (eventData.position) and the stick's parts (children placed with
    /// RectTransform.anchoredPosition) share this control's space. The stick sits at the pointer's
    /// offset from centerPoint clamped to radius; rotateBg turns to that offset's angle
    /// (localEulerAngles.z, degrees); while pressed, joyBg flows toward the pointer at
    /// BG_FLOW_SPEED per second when it is farther than flowDis. On release the stick and joyBg go
    /// back to centerPoint, over MOVE_TIME seconds when relocateWithAnimation.
    /// </summary>
    public class LControlView : MonoBehaviour, IPointerDownHandler, IDragHandler, IPointerUpHandler
    {
        public float MOVE_TIME = 0.2f;
        public float BG_FLOW_SPEED = 200f;
        public Vector2 centerPoint;
        public int radius = 100;
        // The background's radius, for the scripts that lay it out; the control does not use it.
        public int radiusBg = 100;
        public float flowDis = 50f;
        public bool relocateWithAnimation = true;
        public GameObject joyStick;
        public GameObject joyBg;
        public GameObject rotateBg;
        public UnityAction<float, float, bool> onControlHandler;
        public UnityAction<bool> onControlChangeHandler;

        private bool pressed;
        private Vector2 pointer;
        private bool relocating;
        private float relocateTime;
        private Vector2 stickFrom;
        private Vector2 bgFrom;

        public void OnPointerDown(PointerEventData eventData)
        {
            pressed = true;
            relocating = false;
            if (onControlChangeHandler != null)
            {
                onControlChangeHandler(true);
            }
            moveStick(eventData.position);
        }

        public void OnDrag(PointerEventData eventData)
        {
            moveStick(eventData.position);
        }

        public void OnPointerUp(PointerEventData eventData)
        {
            pressed = false;
            if (onControlHandler != null)
            {
                onControlHandler(0, 0, false);
            }
            if (onControlChangeHandler != null)
            {
                onControlChangeHandler(false);
            }
            if (relocateWithAnimation)
            {
                relocating = true;
                relocateTime = 0;
                stickFrom = getPosition(joyStick);
                bgFrom = getPosition(joyBg);
            }
            else
            {
                setPosition(joyStick, centerPoint);
                setPosition(joyBg, centerPoint);
            }
        }

        void Update()
        {
            if (pressed && joyBg != null)
            {
                Vector2 bgPos = getPosition(joyBg);
                if (Vector2.Distance(bgPos, pointer) > flowDis)
                {
                    setPosition(joyBg, Vector2.MoveTowards(bgPos, pointer, BG_FLOW_SPEED * Time.deltaTime));
                }
            }
            if (relocating)
            {
                relocateTime += Time.deltaTime;
                float t = relocateTime >= MOVE_TIME ? 1 : relocateTime / MOVE_TIME;
                setPosition(joyStick, Vector2.Lerp(stickFrom, centerPoint, t));
                setPosition(joyBg, Vector2.Lerp(bgFrom, centerPoint, t));
                relocating = t < 1;
            }
        }

        private void moveStick(Vector2 position)
        {
            pointer = position;
            Vector2 offset = position - centerPoint;
            if (offset.magnitude > radius)
            {
                offset = offset.normalized * radius;
            }
            setPosition(joyStick, centerPoint + offset);
            if (rotateBg != null)
            {
                rotateBg.transform.localEulerAngles = new Vector3(0, 0, Mathf.Atan2(offset.y, offset.x) * Mathf.Rad2Deg);
            }
            if (onControlHandler != null)
            {
                Vector2 dir = offset.normalized;
                onControlHandler(dir.x, dir.y, true);
            }
        }

        private static Vector2 getPosition(GameObject go)
        {
            return go == null ? Vector2.zero : ((RectTransform)go.transform).anchoredPosition;
        }

        private static void setPosition(GameObject go, Vector2 position)
        {
            if (go != null)
            {
                ((RectTransform)go.transform).anchoredPosition = position;
            }
        }
    }
}
