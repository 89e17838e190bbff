// Stand-in for the screen of an ad network's rewarded video (outside code that can't be had): the
// video stays on screen as two OnGUI buttons until the player watches it to the end ("Finish
// video") or closes it early ("Close video"); the network's stand-in hears which.
using System;
using UnityEngine;

public class VideoScreen : MonoBehaviour
{
	string network;
	Action finished;
	Action closed;

	public static void Show(string network, Action finished, Action closed)
	{
		Debug.Log(network + ": video shown");
		VideoScreen screen = new GameObject("VideoScreen").AddComponent<VideoScreen>();
		screen.network = network;
		screen.finished = finished;
		screen.closed = closed;
	}

	void OnGUI()
	{
		GUI.Label(new Rect(0, 0, 300, 30), network + " video");
		if (GUI.Button(new Rect(0, 40, 150, 30), "Finish video"))
			End("finished", finished);
		else if (GUI.Button(new Rect(160, 40, 150, 30), "Close video"))
			End("closed", closed);
	}

	void End(string how, Action answer)
	{
		Debug.Log(network + ": video " + how);
		Destroy(gameObject);
		SdkAnswers.Later(answer);
	}
}
