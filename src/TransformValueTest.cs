/*
 * A component, running in edit mode too, whose Start does nothing.
 */
using UnityEngine;
using System.Xml.Serialization;

[ExecuteInEditMode()]
public class TransformValueTest : MonoBehaviour
{
	void Start()
	{
	}
}
