// Stand-in for ex2D's bordered sprite and its utility (outside code that can't be had): a
// component that keeps its colour and draws nothing, and a random range.
using UnityEngine;

public class exSpriteBorder : MonoBehaviour
{
	public Color foreColor = Color.white;
	public float alpha = 1.0f;

	/// <summary>The sprite's mesh, the one its mesh filter holds.</summary>
	public Mesh GetMesh() { return GetComponent<MeshFilter>().sharedMesh; }
}

public static class exUtility
{
	/// <summary>A whole number from min up to, not including, max.</summary>
	public static int iRandomRange(int min, int max) { return Random.Range(min, max); }
}
