// Stand-in for EZ GUI's sprites (outside code that can't be had): a sprite and a text sprite that
// keep their colour and size and draw nothing.
using UnityEngine;

public class SpriteRoot : MonoBehaviour
{
	public Color color = Color.white;
	public int width;
	public int height;
	/// <summary>The size in pixels of the sprite's image on the screen.</summary>
	public Vector2 pixelDimensions;

	public Vector2 Get_SpriteRect() { return pixelDimensions; }
}

public class SpriteText : MonoBehaviour
{
	public Color color = Color.white;
}
