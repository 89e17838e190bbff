/*
 * An empty marker component that also runs in edit mode.
 */
using UnityEngine;

[ExecuteInEditMode()]
public class ParentObject : MonoBehaviour
{
}
