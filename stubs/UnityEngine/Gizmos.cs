// Stand-in for the engine's gizmos, which the editor's scene view draws: nothing is drawn; each
// shape a script draws in OnDrawGizmos (the host's `gizmos` command redraws the scene view) is
// logged in one line with the gizmo colour.
namespace UnityEngine
{
	public static class Gizmos
	{
		public static Color color = Color.white;

		public static void DrawCube(Vector3 center, Vector3 size)
		{
			Debug.Log("Gizmos: cube at " + center + " size " + size + " " + color);
		}

		public static void DrawWireCube(Vector3 center, Vector3 size)
		{
			Debug.Log("Gizmos: wire cube at " + center + " size " + size + " " + color);
		}

		public static void DrawIcon(Vector3 center, string name)
		{
			Debug.Log("Gizmos: icon " + name + " at " + center);
		}
	}
}
