using UnityEngine;

/// <summary>
/// Hands the screen touches to the buttons: the touch is cast through the main camera and the
/// button whose collider it hits first gets it. Nothing is touched while the screen is locked.
/// </summary>
public class ObserverTouchDispatcher : MonoBehaviour
{
    private Button touchedButton;
    private ObserverTouch touch;
    private int lastTouchId;

    void Update()
    {
        if (Input.GetMouseButtonDown(0) && !Singleton<ScreenLocker>.Instance.IsLocked)
        {
            Camera camera = Camera.main;
            RaycastHit hit;
            if (camera != null && Physics.Raycast(camera.ScreenPointToRay(Input.mousePosition), out hit))
            {
                touchedButton = hit.collider.gameObject.GetComponentInSelfOrParents<Button>();
                if (touchedButton != null && touchedButton.enabled)
                {
                    touch = new ObserverTouch();
                    touch.id = ++lastTouchId;
                    touch.camera = camera;
                    touch.pressCurrentPos = Input.mousePosition;
                    touchedButton.HandleColliderBeginMove(touch);
                }
                else
                    touchedButton = null;
            }
        }

        if (Input.GetMouseButtonUp(0) && touchedButton != null)
        {
            Button button = touchedButton;
            touchedButton = null;
            button.HandleColliderEndMove(touch);
        }
    }
}
