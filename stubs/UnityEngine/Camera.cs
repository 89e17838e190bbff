// Stand-in for the Unity engine's Camera: it converts between screen and world points with a
// plain perspective projection; it renders nothing.
namespace UnityEngine
{
	public struct Ray
	{
		public Vector3 origin;
		public Vector3 direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
		public Vector3 GetPoint(float distance) { return origin + direction * distance; }
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;
		public float orthographicSize = 5f;
		public float farClipPlane = 1000f;
		public bool orthographic;
		/// <summary>The camera's size in pixels: it fills the screen.</summary>
		public int pixelWidth { get { return Screen.width; } }
		public int pixelHeight { get { return Screen.height; } }

		/// <summary>Screen pixels (origin bottom left) and the depth in front of the camera.</summary>
		public Vector3 WorldToScreenPoint(Vector3 world)
		{
			Vector3 local = Quaternion.Inverse(transform.rotation) * (world - transform.position);
			float half = orthographic ? orthographicSize : Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad) * local.z;
			if (half == 0) half = 1e-6f;
			float scale = Screen.height * 0.5f / half;
			return new Vector3(Screen.width * 0.5f + local.x * scale, Screen.height * 0.5f + local.y * scale, local.z);
		}

		/// <summary>The world point of a viewport point ((0, 0) lower left, (1, 1) upper right) at a depth in front of the camera.</summary>
		public Vector3 ViewportToWorldPoint(Vector3 viewport)
		{
			float half = orthographic ? orthographicSize : Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad) * viewport.z;
			float aspect = (float)Screen.width / Screen.height;
			return transform.position + transform.rotation * new Vector3((viewport.x * 2 - 1) * half * aspect, (viewport.y * 2 - 1) * half, viewport.z);
		}

		public Ray ScreenPointToRay(Vector3 screen)
		{
			float half = orthographic ? orthographicSize : Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
			float x = (screen.x - Screen.width * 0.5f) / (Screen.height * 0.5f) * half;
			float y = (screen.y - Screen.height * 0.5f) / (Screen.height * 0.5f) * half;
			if (orthographic)
				return new Ray(transform.position + transform.rotation * new Vector3(x, y, 0), transform.forward);
			return new Ray(transform.position, transform.rotation * new Vector3(x, y, 1));
		}

		/// <summary>The first enabled camera tagged MainCamera.</summary>
		public static Camera main
		{
			get
			{
				foreach (GameObject go in Engine.Objects)
					if (go.tag == "MainCamera" && go.activeInHierarchy)
					{
						Camera c = go.GetComponent<Camera>();
						if (c != null && c.enabled) return c;
					}
				return null;
			}
		}
	}
}
