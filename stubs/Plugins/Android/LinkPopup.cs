// Stand-in for the link popup's Java plugin (outside code that can't be had): it keeps the
// adapter's object name and whether the popup is up, shows the popup's buttons and answers the
// adapter's object a frame later: the player closes the popup without pressing a link, which
// comes back as an empty button label.
using UnityEngine;

[JavaClass("com.plugins.linkpopup.LinkPopupPlugin")]
public static class LinkPopupPlugin
{
	static string listener;
	static bool isPopupShown;

	public static void init(string objectName)
	{
		listener = objectName;
		Debug.Log("LinkPopup: init for " + objectName);
	}

	public static void showPopup(string[] buttons)
	{
		isPopupShown = true;
		Debug.Log("LinkPopup: popup shown with " + string.Join(", ", buttons));
		SdkAnswers.Later(() =>
		{
			isPopupShown = false;
			Debug.Log("LinkPopup: popup closed");
			UnityPlayer.UnitySendMessage(listener, "ClickButton", "");
		});
	}
}
