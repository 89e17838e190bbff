using UnityEngine;

/// <summary>
/// A camera button: the view it switches to (its camera type and relative position). The camera
/// buttons beside it are one group: pressing the active one changes nothing, pressing another
/// turns the one before off.
/// </summary>
public class CameraPositionButton : SwitchButton
{
    public CameraType cameraType;
    public RelativePosition relativePosition;

    protected override void OnPressed()
    {
        if (state)
            return;
        foreach (CameraPositionButton other in transform.parent.GetComponentsInChildren<CameraPositionButton>())
            if (other != this)
                other.State = false;
        base.OnPressed();
    }
}
