// Stand-in for the ex2D sprite library's text sprite (outside code that can't be had): it keeps
// its text and draws nothing.
using UnityEngine;

public class exSpriteFont : MonoBehaviour
{
	public string text = "";

	public string Text
	{
		get { return text; }
		set { text = value; }
	}
}
