using System;
using UnityEngine;

/// <summary>
/// A touch button: the touch dispatcher hands it the touches that hit its collider. A touch that
/// begins on it makes it go down; one that ends on it presses it.
/// </summary>
public class Button : MonoBehaviour
{
    public event Action Down;
    public event Action<Button> Pressed;
    /// <summary>
    /// The press of a touch held on the button, for the screens that take it by this name.
    /// </summary>
    public event Action<Button> HoldButtonEvent;

    protected virtual void Start()
    {
    }

    public virtual void HandleColliderBeginMove(ObserverTouch touch)
    {
        if (Down != null)
            Down();
    }

    public virtual void HandleColliderMoving(ObserverTouch touch)
    {
    }

    public virtual void HandleColliderEndMove(ObserverTouch touch)
    {
        OnPressed();
    }

    protected virtual void OnPressed()
    {
        if (Pressed != null)
            Pressed(this);
        if (HoldButtonEvent != null)
            HoldButtonEvent(this);
    }
}
