using UnityEngine;

/// <summary>
/// One touch as the dispatcher hands it to the button it hit.
/// </summary>
public class ObserverTouch
{
    public int id;
    public Camera camera;
    public Vector2 pressCurrentPos;
    public Vector2 pressLastPos;
}
