/*
 * Turns LeanTouch gestures into scene motion: a one-finger drag spins steeringObject about the
 * world origin, a multi-finger drag pans arcamera, and a pinch moves arcamera along world z.
 * OnEnable subscribes the handlers and OnDisable removes them. Multi-drag and pinch call DragOff,
 * which unsubscribes the drag handler so spinning stops during those gestures. Lifting a finger
 * whose Index is 1 or more calls DragOn to restore it.
 */
using Lean;
using UnityEngine;

public class SimpleInfo :  MonoBehaviour
{
    public GameObject steeringObject;

    public Transform arcamera;
    public enum touchState {
        empty,
        spin,
        pinch
    };

    public touchState currentState;

    private float rotationDegree;

    protected virtual void OnEnable()
    {
        // Register events
        LeanTouch.OnFingerUp += OnFingerUp;
        LeanTouch.OnFingerDrag += OnFingerDrag;
        LeanTouch.OnFingerSwipe += OnFingerSwipe;

        LeanTouch.OnMultiDrag += OnMultiDrag;

        LeanTouch.OnPinch += OnPinch;
    }

    protected virtual void OnDisable()
    {
        // Unregister events
        LeanTouch.OnFingerUp -= OnFingerUp;
        LeanTouch.OnFingerDrag -= OnFingerDrag;
        LeanTouch.OnFingerSwipe -= OnFingerSwipe;
        LeanTouch.OnMultiDrag -= OnMultiDrag;
        LeanTouch.OnPinch -= OnPinch;
    }

    public void DragOff()
    {
        // prevent the onFingerDrag to be triggered
        LeanTouch.OnFingerDrag -= OnFingerDrag;
    }

    public void DragOn()
    {
        Debug.Log("drag on");
        // Removing before adding keeps the handler from being subscribed twice, since repeated
        // DragOn calls would otherwise rotate once per subscription on each drag.
        LeanTouch.OnFingerDrag -= OnFingerDrag;
        LeanTouch.OnFingerDrag += OnFingerDrag;
    }

    public void OnFingerDown(LeanFinger finger)
    {
            LeanTouch.OnFingerDrag -= OnFingerDown;
        
    }

    public void OnFingerSet(LeanFinger finger)
    {
    }


    public void OnFingerUp(LeanFinger finger)
    {
        if (finger.Index >= 1)
        {
            DragOn();
        }
    }

    public void OnFingerDrag(LeanFinger finger)
    {
        currentState = touchState.spin;

        // Touches in the bottom fifth of the screen do not spin; on a 1000-pixel-high screen only
        // y above 200 rotates, by 3 degrees per drag event about an axis whose sign follows the
        // horizontal finger motion.
        if (finger.ScreenPosition.y > Screen.height * 0.2f)
        {
            //attempt to rotate the turning object the way you are moving your finger but still being compatible with camera position

            steeringObject.transform.RotateAround(Vector3.zero, new Vector3(0f, -finger.ScaledDeltaScreenPosition.x, 0f), 3f);
        }
    }

    public void OnFingerTap(LeanFinger finger)
    {
    }

    public void OnFingerSwipe(LeanFinger finger)
    {
        Debug.Log("Finger " + finger.Index + " swiped the screen");

        if (finger.Index >= 1){
            Debug.Log("2 fingers swipe");
        }
    }

    public void OnFingerHeldDown(LeanFinger finger)
    {
    }

    public void OnFingerHeld(LeanFinger finger)
    {
    }

    public void OnFingerHeldUp(LeanFinger finger)
    {
    }

    public void OnMultiTap(int fingerCount)
    {
    }

    public void OnDrag(Vector2 pixels)
    {
    }

    public void OnSoloDrag(Vector2 pixels)
    {
    }

    public void OnMultiDrag(Vector2 pixels)
    {
        Debug.Log("Many fingers moved " + pixels + " across the screen");
        // Drag stays off after this; the pan below scales pixels by 0.01 and flips y, so a
        // 100-pixel rightward drag moves arcamera 1 unit along x.
        DragOff();
        //two finger drag to the "world"
        arcamera.position += new Vector3(pixels.x, -pixels.y, 0) * 0.01f;
    }

    public void OnPinch(float scale)
    {
        DragOff();

        // Spreading fingers gives scale above 1 and moves the camera toward negative z: scale 1.1
        // subtracts 0.7, while scale 0.9 adds 0.7.
        arcamera.position = arcamera.position - new Vector3(0f, 0f, (scale - 1f) * 7f);
    }

    public void OnTwistDegrees(float angle)
    {
    }

    public void OnTwistRadians(float angle)
    {
    }
}
