using UnityEngine;

/// <summary>
/// Where a screen element stands (its base) and where it goes to leave the GUI camera's view past
/// one edge of the screen.
/// </summary>
public class CorneredElement : MonoBehaviour
{
    private GameObject element;
    private bool byCollider;

    public Vector3 BasePosition { get; private set; }
    public Vector3 Position { get; private set; }

    /// <summary>
    /// As a component of its element: the element is its own object.
    /// </summary>
    public CorneredElement()
    {
    }

    void Awake()
    {
        element = gameObject;
        BasePosition = transform.localPosition;
        Position = BasePosition;
    }

    public CorneredElement(GameObject element, bool byCollider)
    {
        this.element = element;
        this.byCollider = byCollider;
        BasePosition = element.transform.localPosition;
        Position = BasePosition;
    }

    /// <summary>
    /// The element's own position is its base, whichever edge it leaves by.
    /// </summary>
    public void SetBasePosition(OffscreenPlacement placement)
    {
        BasePosition = element.transform.localPosition;
    }

    /// <summary>
    /// The base moved past the edge by the screen's size plus the element's own.
    /// </summary>
    public void SetPosition(OffscreenPlacement placement)
    {
        Camera camera = ApplicationManager.Instance.cameraManager.CameraGUI;
        float height = 2f * camera.orthographicSize;
        float width = height * Screen.width / Screen.height;
        Vector3 size = Vector3.zero;
        BoxCollider box = element.GetComponent<BoxCollider>();
        if (byCollider && box != null)
            size = box.bounds.size;

        switch (placement)
        {
            case OffscreenPlacement.Top: Position = BasePosition + Vector3.up * (height + size.y); break;
            case OffscreenPlacement.Right: Position = BasePosition + Vector3.right * (width + size.x); break;
            case OffscreenPlacement.Bottom: Position = BasePosition + Vector3.down * (height + size.y); break;
            default: Position = BasePosition + Vector3.left * (width + size.x); break;
        }
    }
}
