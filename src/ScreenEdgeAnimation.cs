/*
 * Slides an object between an offscreen spot at a chosen screen edge and its base position on
 * screen, using the parent class's moves. A CorneredElement, built by Init on first need, works
 * out both positions. Every public entry calls Init first, so it works even before Start has run.
 * Sending the object offscreen also hides each direct child that has this component, to the same
 * edge.
 */
using UnityEngine;

public class ScreenEdgeAnimation : GameObjectMovementAnimation
{

    public float guiZPosition = 0.0f;
    public OffscreenPlacement offscreenPlacement = OffscreenPlacement.Top;
    public bool setOffscreenAtStart = true;
    public bool animateByCollider = false;

    private CorneredElement corneredElement;
    private Camera cameraGUI;

    void Start()
    {
        cameraGUI = ApplicationManager.Instance.cameraManager.CameraGUI;
    }

    private void Init()
    {
        if (cameraGUI == null)
        {
            cameraGUI = ApplicationManager.Instance.cameraManager.CameraGUI;
        }
        if (corneredElement == null)
        {
            corneredElement = new CorneredElement(gameObject, animateByCollider);
        }
    }

    /// <summary>
    /// new hides the base Play rather than overriding it, so a call through a
    /// GameObjectMovementAnimation or IAnimation reference runs the base move instead.
    /// </summary>
    public new void Play()
    {
        Init();

        CalculateOffscreenPosition(offscreenPlacement);
        PlaceOnScreen();
    }

    public void Play(OffscreenPlacement placementFrom)
    {
        Init();

        CalculateOffscreenPosition(placementFrom);
        PlaceOnScreen();
    }

    public void PlaceOnScreen()
    {
        Init();

        // Shifts the world position by the gap between localPosition and BasePosition to get the
        // world point for BasePosition; the base Play then converts it back into local space.
        Vector3 finalPosition = transform.position - (transform.localPosition - corneredElement.BasePosition);
        Play(corneredElement.Position, finalPosition, animationParameters.time, animationParameters.ease);
    }

    public void Hide()
    {
        Hide(offscreenPlacement);
    }

    public void Hide(OffscreenPlacement placementTo)
    {
        Init();
        CalculateOffscreenPosition(placementTo);

        // Starts from wherever the object is now, so a Hide during a show reverses from midway.
        Play(transform.localPosition, corneredElement.Position, animationParameters.time, animationParameters.ease);
    }

    public void ResetAnimation()
    {
        Reset();

        setOffscreenAtStart = true;
    }

    public void SetToPosition(OffscreenPlacement offscreenPlacement)
    {
        Init();
        corneredElement.SetBasePosition( offscreenPlacement);
        corneredElement.SetPosition(offscreenPlacement);
    }

    private void CalculateOffscreenPosition(OffscreenPlacement offscreenPlacement)
    {
        corneredElement.SetPosition(offscreenPlacement);
        Debug.DrawLine(gameObject.transform.position, corneredElement.BasePosition, Color.green, 2);

        for (int i = 0; i < transform.childCount; i++)
        {
            ScreenEdgeAnimation screenEdgeAnimation = transform.GetChild(i).GetComponent<ScreenEdgeAnimation>();
            if (screenEdgeAnimation != null)
            {
                // Hide runs this method again on the child, so grandchildren are hidden as well.
                screenEdgeAnimation.Hide(offscreenPlacement);
            }
        }
    }
}
