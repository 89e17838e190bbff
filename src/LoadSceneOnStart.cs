/*
 * A component holding a scene name that is set in the inspector.
 */
using UnityEngine;

public class LoadSceneOnStart : MonoBehaviour
{
	public string sceneName;
}
