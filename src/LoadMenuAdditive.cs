/*
 * A MonoBehaviour with only a Start method and no fields.
 */
using UnityEngine;

public class LoadMenuAdditive : MonoBehaviour
{
	void Start ()
	{
	}
}
