// Stand-in for the Propeller SDK (tournaments and challenges; outside code that can't be had):
// the SDK with its listener, the listener that hands its callbacks on as events, its log helper
// and its sample class. Launched, Propeller's screen opens and the player takes a tournament
// match a frame later; launched with a match result, the screen shows the result and the player
// leaves it a frame later. No one is signed in to Facebook or Twitter.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Debug = UnityEngine.Debug;

/// <summary>What the SDK calls back when its screen closes or it needs the game.</summary>
public abstract class PropellerSDKListener
{
	public abstract void SdkCompletedWithMatch(Dictionary<string, string> matchResult);
	public abstract void SdkCompletedWithExit();
	public abstract void SdkFailed(string reason);
	public abstract void SdkSocialLogin(bool allowCache);
	public abstract void SdkSocialInvite(string subject, string longMessage, string shortMessage, string linkUrl);
	public abstract void SdkSocialShare(string subject, string longMessage, string shortMessage, string linkUrl);
}

/// <summary>A listener that raises an event for each callback.</summary>
public class PropellerListener : PropellerSDKListener
{
	public event Action<Dictionary<string, string>> CompletedWithMatchEvent;
	public event Action CompletedWithExitEvent;
	public event Action<string> FailedEvent;
	public event Action<bool> SocialLoginEvent;
	public event Action<string, string, string, string> SocialInviteEvent;
	public event Action<string, string, string, string> SocialShareEvent;

	public override void SdkCompletedWithMatch(Dictionary<string, string> matchResult)
	{
		if (CompletedWithMatchEvent != null) CompletedWithMatchEvent(matchResult);
	}

	public override void SdkCompletedWithExit()
	{
		if (CompletedWithExitEvent != null) CompletedWithExitEvent();
	}

	public override void SdkFailed(string reason)
	{
		if (FailedEvent != null) FailedEvent(reason);
	}

	public override void SdkSocialLogin(bool allowCache)
	{
		if (SocialLoginEvent != null) SocialLoginEvent(allowCache);
	}

	public override void SdkSocialInvite(string subject, string longMessage, string shortMessage, string linkUrl)
	{
		if (SocialInviteEvent != null) SocialInviteEvent(subject, longMessage, shortMessage, linkUrl);
	}

	public override void SdkSocialShare(string subject, string longMessage, string shortMessage, string linkUrl)
	{
		if (SocialShareEvent != null) SocialShareEvent(subject, longMessage, shortMessage, linkUrl);
	}
}

public class PropellerSDK
{
	static PropellerSDK instance;
	PropellerSDKListener listener;
	int matches;

	public static PropellerSDK Instance()
	{
		if (instance == null) instance = new PropellerSDK();
		return instance;
	}

	/// <summary>The SDK answers this listener.</summary>
	public void Initialize(PropellerSDKListener sdkListener)
	{
		listener = sdkListener;
		Debug.Log("Propeller: initialized");
	}

	/// <summary>Propeller's screen: the player takes a tournament match.</summary>
	public void Launch()
	{
		Debug.Log("Propeller: launched");
		PropellerSDKListener answer = listener;
		int match = ++matches;
		SdkAnswers.Later(() =>
		{
			Debug.Log("Propeller: the player takes match " + match);
			answer.SdkCompletedWithMatch(new Dictionary<string, string>
			{
				{ "tournamentid", "tournament1" },
				{ "matchid", "match" + match },
				{ "playername", "Player" },
			});
		});
	}

	/// <summary>Propeller's screen with the result of the match: the player leaves it.</summary>
	public void LaunchWithMatchResult(Dictionary<string, object> matchResult)
	{
		Debug.Log("Propeller: launched with the match result " + string.Join(", ", matchResult.Select(pair => pair.Key + "=" + pair.Value)));
		PropellerSDKListener answer = listener;
		SdkAnswers.Later(() =>
		{
			Debug.Log("Propeller: the player leaves");
			answer.SdkCompletedWithExit();
		});
	}

	public bool IsNativeFacebookLoggedIn() { return false; }
	public bool IsNativeTwitterLoggedIn() { return false; }
	public void FacebookPostOnTimeline(string message) { Debug.Log("Propeller: Facebook post " + message); }
	public void FacebookSendFeed(string linkUrl) { Debug.Log("Propeller: Facebook feed " + linkUrl); }
	public void TwitterSendInvitation(string linkUrl, string message) { Debug.Log("Propeller: Twitter invitation " + message + " " + linkUrl); }
}

/// <summary>The SDK's log and its plain-text e-mail.</summary>
public static class PropellerPlugin
{
	public static void LogMethodCall()
	{
		Log(new StackFrame(1).GetMethod().Name);
	}

	public static void Log(string message)
	{
		Debug.Log("Propeller: " + message);
	}

	public static void PackageAndSendPlainTextEmail(string subject, string body)
	{
		Log("e-mail " + subject + ": " + body);
	}
}

/// <summary>The SDK's sample scene, which its sample listener tells of the match and the login.</summary>
public class PropellerExample
{
	public void NoteMatchCompletedWithWinner(string tournamentID, string matchID, string playerName)
	{
		PropellerPlugin.Log("match " + matchID + " of " + tournamentID + " won by " + playerName);
	}

	public void NativeUserLogin(bool allowCache)
	{
		PropellerPlugin.Log("native login");
	}
}
