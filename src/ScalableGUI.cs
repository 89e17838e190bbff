using UnityEngine;

/// <summary>
/// Lets OnGUI code lay out for one reference resolution and scales it to the screen.
/// </summary>
public static class ScalableGUI
{
	public static void BeginScale(float width, float height)
	{
		GUI.matrix = Matrix4x4.Scale(new Vector3(Screen.width / width, Screen.height / height, 1));
	}

	public static void EndScale()
	{
		GUI.matrix = Matrix4x4.identity;
	}
}
