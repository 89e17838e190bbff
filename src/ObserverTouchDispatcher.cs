using UnityEngine;

/// <summary>
/// Hands the screen touches on: every touch to the observers of its down and up, and to the
/// button whose collider the touch, cast through the main camera, hits first. Nothing is touched
/// while the screen is locked.
/// </summary>
public class ObserverTouchDispatcher : MonoBehaviour
{
    public static event ObserverColliderTouchEventHandler onObserverTouchDown;
    public static event ObserverColliderTouchEventHandler onObserverTouchUp;

    private Button touchedButton;
    private ObserverTouch touch;
    private int lastTouchId;

    void Update()
    {
        Camera camera = Camera.main;
        if (Input.GetMouseButtonDown(0) && camera != null && !Singleton<ScreenLocker>.Instance.IsLocked)
        {
            touch = new ObserverTouch();
            touch.id = ++lastTouchId;
            touch.camera = camera;
            touch.pressCurrentPos = Input.mousePosition;
            if (onObserverTouchDown != null)
                onObserverTouchDown(touch);

            RaycastHit hit;
            touchedButton = null;
            if (Physics.Raycast(camera.ScreenPointToRay(Input.mousePosition), out hit))
            {
                touchedButton = hit.collider.gameObject.GetComponentInSelfOrParents<Button>();
                if (touchedButton != null && touchedButton.enabled)
                    touchedButton.HandleColliderBeginMove(touch);
                else
                    touchedButton = null;
            }
        }

        if (Input.GetMouseButtonUp(0) && touch != null)
        {
            ObserverTouch ended = touch;
            Button button = touchedButton;
            touch = null;
            touchedButton = null;
            if (button != null)
                button.HandleColliderEndMove(ended);
            if (onObserverTouchUp != null)
                onObserverTouchUp(ended);
        }
    }
}
