/*
 * Static helpers for mesh colors, drawing bounds and rectangles, resetting transforms, moving to
 * layers, autorotation and copying colliders, with a nullable editor flag and a comma separator.
 */
using UnityEngine;

public static class Util
{
	private static bool? isEditor;
	public static char separator = ',';

	static Util ()
	{
	}

	public static void SetMeshColors (Mesh mesh, Color col)
	{
		
	}

	public static void DrawBounds (Bounds bounds, Color col)
	{
		
	}

	public static void DrawRect (Rect rect, Color col, float depth)
	{
		
	}

	public static void ResetTransform (Transform transform)
	{
		
	}

	public static void MoveToLayer (Transform root, int layer)
	{
	}

	public static void SwitchAutorotationState (bool state)
	{
	}

	public static void CopyColliderToObject (Collider source, GameObject dst)
	{
	}
}
