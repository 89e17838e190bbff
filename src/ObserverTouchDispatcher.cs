/*
 * Each frame, Update turns the left mouse button and each finger phase into Begin, Move or End,
 * keyed by finger id. Begin makes a new ObserverTouch with an increasing id, stores it and
 * raycasts once from the main camera. The button found then is kept for the whole touch. Move
 * updates the stored touch and forwards it only to that button. End removes both entries before
 * telling the button and then the up observers.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Hands the screen touches on: every touch to the observers of its down and up, and to the
/// button whose collider the touch, cast through the main camera, hits first; that button also
/// hears the touch move. The mouse is one touch, each finger another. Nothing is touched while
/// the screen is locked.
/// </summary>
public class ObserverTouchDispatcher : MonoBehaviour
{
    public static event ObserverColliderTouchEventHandler onObserverTouchDown;
    public static event ObserverColliderTouchEventHandler onObserverTouchUp;

    /// <summary>
    /// -1 keeps the mouse apart from the finger ids, which start at 0.
    /// </summary>
    private const int MouseFinger = -1;
    private Dictionary<int, ObserverTouch> touches = new Dictionary<int, ObserverTouch>();
    private Dictionary<int, Button> touchedButtons = new Dictionary<int, Button>();
    private int lastTouchId;

    void Update()
    {
        if (Input.GetMouseButtonDown(0))
            Begin(MouseFinger, Input.mousePosition);
        if (Input.GetMouseButtonUp(0))
            End(MouseFinger);
        for (int i = 0; i < Input.touchCount; i++)
        {
            Touch finger = Input.GetTouch(i);
            if (finger.phase == TouchPhase.Began)
                Begin(finger.fingerId, finger.position);
            else if (finger.phase == TouchPhase.Moved)
                Move(finger.fingerId, finger.position);
            else if (finger.phase == TouchPhase.Ended)
                End(finger.fingerId);
        }
    }

    private void Begin(int finger, Vector2 position)
    {
        Camera camera = Camera.main;
        // With no main camera or a locked screen the touch is never stored, so its later Move and
        // End find nothing and are skipped.
        if (camera == null || Singleton<ScreenLocker>.Instance.IsLocked)
            return;
        ObserverTouch touch = new ObserverTouch();
        touch.id = ++lastTouchId;
        touch.camera = camera;
        touch.pressCurrentPos = touch.pressLastPos = position;
        touches[finger] = touch;
        if (onObserverTouchDown != null)
            onObserverTouchDown(touch);

        RaycastHit hit;
        // A finger id comes back for later touches, so its old button is dropped first; otherwise
        // a touch that hits nothing would forward moves to the button an earlier touch hit.
        touchedButtons.Remove(finger);
        if (Physics.Raycast(camera.ScreenPointToRay(position), out hit))
        {
            Button button = hit.collider.gameObject.GetComponentInSelfOrParents<Button>();
            if (button != null && button.enabled)
            {
                touchedButtons[finger] = button;
                button.HandleColliderBeginMove(touch);
            }
        }
    }

    private void Move(int finger, Vector2 position)
    {
        ObserverTouch touch;
        if (!touches.TryGetValue(finger, out touch))
            return;
        // pressLastPos keeps the previous position, so a button can take the step as
        // pressCurrentPos minus pressLastPos.
        touch.pressLastPos = touch.pressCurrentPos;
        touch.pressCurrentPos = position;
        Button button;
        if (touchedButtons.TryGetValue(finger, out button))
            button.HandleColliderMoving(touch);
    }

    private void End(int finger)
    {
        ObserverTouch ended;
        if (!touches.TryGetValue(finger, out ended))
            return;
        touches.Remove(finger);
        Button button;
        if (touchedButtons.TryGetValue(finger, out button))
        {
            touchedButtons.Remove(finger);
            button.HandleColliderEndMove(ended);
        }
        if (onObserverTouchUp != null)
            onObserverTouchUp(ended);
    }
}
