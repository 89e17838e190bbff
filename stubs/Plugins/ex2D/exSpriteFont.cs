// Stand-in for the ex2D sprite library's text sprite (outside code that can't be had): it keeps
// its text and colour and draws nothing.
using UnityEngine;

public class exSpriteFont : MonoBehaviour
{
	public string text = "";
	public Color foreColor = Color.white;
	/// <summary>The object that renders the text.</summary>
	public Component baseControl;

	public string Text
	{
		get { return text; }
		set { text = value; }
	}
}

namespace ex2D.util
{
	/// <summary>Marks the namespace of ex2D's helpers, which the plugin scripts import.</summary>
	internal static class Namespace { }
}
