// Stand-in for the Java side's way back into the scripts (UnitySendMessage): the message reaches
// the named object a frame later, as a device's callbacks come.
using UnityEngine;

[JavaClass("com.unity3d.player.UnityPlayer")]
public static class UnityPlayer
{
	public static void UnitySendMessage(string gameObject, string methodName, string message)
	{
		SdkAnswers.Later(() =>
		{
			GameObject receiver = GameObject.Find(gameObject);
			if (receiver != null)
				receiver.SendMessage(methodName, message);
		});
	}
}
