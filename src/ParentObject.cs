using UnityEngine;

/// <summary>
/// Marker component with no behaviour. It also runs in edit mode.
/// </summary>
[ExecuteInEditMode()]
public class ParentObject : MonoBehaviour
{
}
