// Stand-in for the Everbadge ad network's Java plugin (outside code that can't be had): it keeps
// the adapter's object and id and whether the badge shows; a badge shows for a non-empty id, fails
// for an empty one, and the player closes it, each answered to the adapter's object a frame later.
using UnityEngine;

[JavaClass("com.plugins.everbadge.EverbadgePlugin")]
public static class EverbadgePlugin
{
	static string listener;
	static string everbadgeId;
	static bool shown;

	public static void init(string objectName, string id)
	{
		listener = objectName;
		everbadgeId = id;
		Debug.Log("Everbadge: started with id " + id);
	}

	public static void showEverbadge()
	{
		if (string.IsNullOrEmpty(everbadgeId))
		{
			Debug.Log("Everbadge: no id, badge failed to show");
			UnityPlayer.UnitySendMessage(listener, "didFailToShowEverbadgeEvent", "");
			return;
		}
		shown = true;
		Debug.Log("Everbadge: badge " + everbadgeId + " shown");
		SdkAnswers.Later(() =>
		{
			shown = false;
			Debug.Log("Everbadge: badge closed");
			UnityPlayer.UnitySendMessage(listener, "didFinishEverbadgeEvent", "");
		});
	}
}
