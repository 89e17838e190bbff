using UnityEngine;

/// <summary>
/// A touch button that tells its observers of each touch that ends on its collider.
/// </summary>
public class ObserverCollider : Button
{
    public event ObserverColliderTouchEventHandler TouchUp;

    public override void HandleColliderEndMove(ObserverTouch touch)
    {
        base.HandleColliderEndMove(touch);
        if (TouchUp != null)
            TouchUp(touch);
    }
}
