/*
 * A StoringMonoBehaviour with a static Road instance field.
 */
using UnityEngine;

public class Road : StoringMonoBehaviour
{
	private static Road instance;
}
