// Stand-in for the Unity engine's sprite renderer and a camera's GUI layer: the sprite keeps its
// colour and whether it is shown, the layer whether it is on; nothing is drawn.
namespace UnityEngine
{
	public class SpriteRenderer : Renderer
	{
		public Color color = Color.white;
	}

	public class GUILayer : Behaviour
	{
	}
}
