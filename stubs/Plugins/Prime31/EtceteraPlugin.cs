// Stand-in for the Etcetera plugin's native dialogs, its Java side on Android and its binding on
// iOS (outside code that can't be had): an alert, a prompt or the update alert stays on screen as
// OnGUI buttons until the player clicks one, then the adapter's object hears which.
using UnityEngine;

[JavaClass("com.plugins.etcetera.EtceteraPlugin")]
public static class EtceteraPlugin
{
	public static void showAlert(string objectName, string title, string message, string[] buttons)
	{
		Open(objectName, title, message, buttons, "OnPopupClick");
	}

	/// <summary>The prompt's field keeps its placeholder unless the player types; OK sends it.</summary>
	public static void showPrompt(string objectName, string title, string message, string[] placeHolders)
	{
		EtceteraDialog dialog = Open(objectName, title, message, new[] { "OK", "Cancel" }, null);
		dialog.field = placeHolders.Length > 0 ? placeHolders[0] : "";
	}

	public static void showUpdateAlert(string objectName, string actualVersion, string updateDescription)
	{
		Open(objectName, "Version " + actualVersion, updateDescription, new[] { "OK" }, null).update = true;
	}

	/// <summary>The other apps on the device; none unless a test installs one.</summary>
	public static readonly System.Collections.Generic.HashSet<string> installedApps = new System.Collections.Generic.HashSet<string>();

	public static bool isAppInstalled(string appId)
	{
		return installedApps.Contains(appId);
	}

	static EtceteraDialog Open(string objectName, string title, string message, string[] buttons, string answer)
	{
		Debug.Log("Etcetera: " + title + " [" + string.Join(", ", buttons) + "]");
		EtceteraDialog dialog = new GameObject("EtceteraDialog").AddComponent<EtceteraDialog>();
		dialog.listener = objectName;
		dialog.title = title;
		dialog.message = message;
		dialog.buttons = buttons;
		dialog.answer = answer;
		return dialog;
	}
}

public class EtceteraDialog : MonoBehaviour
{
	public string listener, title, message, answer, field;
	public string[] buttons;
	public bool update;

	void OnGUI()
	{
		GUI.Label(new Rect(0, 0, 300, 30), title);
		GUI.Label(new Rect(0, 40, 300, 60), message);
		for (int i = 0; i < buttons.Length; i++)
		{
			if (!GUI.Button(new Rect(i * 110, 110, 100, 30), buttons[i]))
				continue;
			Debug.Log("Etcetera: " + buttons[i] + " clicked");
			if (update)
				UnityPlayer.UnitySendMessage(listener, "OnUpdatePopupFinnished", "");
			else if (answer != null)
				UnityPlayer.UnitySendMessage(listener, answer, buttons[i]);
			else
				UnityPlayer.UnitySendMessage(listener, i == 0 ? "OnPomptFinished" : "OnPomptCancelled", field);
			Destroy(gameObject);
		}
	}
}
