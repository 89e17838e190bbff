using UnityEngine;
using System.Xml.Serialization;

/// <summary>
/// Runs in edit mode. Start does nothing.
/// </summary>
[ExecuteInEditMode()]
public class TransformValueTest : MonoBehaviour
{
	void Start()
	{
	}
}
