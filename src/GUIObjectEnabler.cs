/*
 * Draws one button per listed object in a row; each press switches that object and its children
 * between active and inactive.
 */
using UnityEngine;

public class GUIObjectEnabler : MonoBehaviour
{
	public GameObject[] gameObjects;

	void OnGUI ()
	{
		for(int i = 0; i < gameObjects.Length; i++)
		{
			ButtonChangeState(gameObjects[i]);
		}
		
	}

	void ButtonChangeState(GameObject parent)
	{
		// Buttons sit 155 pixels apart by list position, and an object listed twice gets both of
		// its buttons at its first position.
		int buttonX = System.Array.IndexOf(gameObjects, parent) * 155;

		if(GUI.Button(new Rect(buttonX, 550, 145, 20), parent.name))
		{
			if(parent.active == false)
			{
				parent.SetActiveRecursively(true);
			}
			else
			{
				parent.SetActiveRecursively(false);
			}
			Debug.Log("GUIObjectEnabler: " + parent.name + (parent.active ? " on" : " off"));
		}
	}
}
