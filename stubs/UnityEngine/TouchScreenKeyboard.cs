// Stand-in for the engine's on-screen keyboard (TouchScreenKeyboard): it keeps the text typed into
// it and is done once the player presses its Done key; the host types (its `type` command).
namespace UnityEngine
{
	public enum TouchScreenKeyboardType
	{
		EmailAddress = 7
	}

	public sealed class TouchScreenKeyboard
	{
		/// <summary>The keyboard on screen, until its Done key is pressed.</summary>
		static TouchScreenKeyboard open;

		public string text { get; set; }
		public bool done { get; private set; }

		/// <summary>Shows a keyboard with the text to start from; one shown before goes away.</summary>
		public static TouchScreenKeyboard Open(string text, TouchScreenKeyboardType keyboardType)
		{
			open = new TouchScreenKeyboard { text = text ?? "" };
			Debug.Log("TouchScreenKeyboard: open (" + keyboardType + ")");
			return open;
		}

		/// <summary>
		/// The host types the text into the keyboard on screen and presses its Done key; false
		/// where no keyboard is shown.
		/// </summary>
		public static bool Type(string text)
		{
			if (open == null) return false;
			TouchScreenKeyboard keyboard = open;
			open = null;
			keyboard.text = text;
			keyboard.done = true;
			return true;
		}
	}
}
