/*
 * Wraps PropellerSDK and turns its callbacks into this component's events. Initialize builds a
 * listener whose events route to the Sdk* handlers and hands it to the SDK, so it must run before
 * either launch. Launch and LaunchAfterMatch each raise FalseBackFromBackground and then open
 * Propeller. SdkCompletedWithMatch stores the tournament and match ids and marks a match active.
 * LaunchAfterMatch sends those ids with the score once, then clears the flag.
 */
using UnityEngine;
using System.Collections.Generic;

public class PropellerSDKProvider : MonoBehaviour
{
	#region EVENTS
	public event AdAction FailEvent;

	public event AdAction EndGUIEvent;

	public event AdAction StartMatchEvent;

	public event AdActionInt UpdateChallengeCountEvent;

	/// <summary>
	/// Raised just before control passes to Propeller, by both launch methods.
	/// </summary>
	public event AdAction FalseBackFromBackgroundEvent;
	#endregion

	#region VARIABLES
	private PropellerListener propellerListener;
	private string matchId;
	private string tournamentId;
	private bool matchIsActive;
	#endregion

	#region PRIVATE METHODS
	private void OnFail()
	{
		if (FailEvent != null)
			FailEvent();
	}

	private void OnEndGUI()
	{
		if (EndGUIEvent != null)
			EndGUIEvent();
	}

	private void OnStartMatch()
	{
		if (StartMatchEvent != null)
			StartMatchEvent();
	}

	private void OnUpdateChallengeCount(int count)
	{
		if (UpdateChallengeCountEvent != null)
			UpdateChallengeCountEvent(count);
	}
	
	private void OnFalseBackFromBackground()
	{
		if (FalseBackFromBackgroundEvent != null)
			FalseBackFromBackgroundEvent();
	}
	#endregion
	
	#region PUBLIC METHODS
	/// <summary>
	/// Reparents first, then wires the SDK exactly as the parameterless overload does.
	/// </summary>
	public void Initialize (Transform parent)
	{
		transform.parent = parent;
		Initialize();
	}

	private void SetEvents ()
	{
		// A new listener is made on each call, so calling Initialize twice hands the SDK a second
		// listener.
		propellerListener = new PropellerListener();
		propellerListener.CompletedWithMatchEvent += SdkCompletedWithMatch;
		propellerListener.CompletedWithExitEvent += SdkCompletedWithExit;
		propellerListener.FailedEvent += SdkFailed;
		propellerListener.SocialLoginEvent += SdkSocialLogin;
		propellerListener.SocialInviteEvent += SdkSocialInvite;
		propellerListener.SocialShareEvent += SdkSocialShare;
	}
	
	/*
	 * Initial Propeller SDK
	 */
	public void Initialize ()
	{
		SetEvents();
		PropellerSDK.Instance().Initialize(propellerListener);
	}

	/*
	 * Launch Propeller
	 */
	public bool Launch ()
	{
		Debug.Log("PropellerSDKProvider: launching Propeller");
		// Subscribers hear this before the SDK call, so they can prepare for the app leaving the
		// foreground.
		OnFalseBackFromBackground();
		PropellerSDK.Instance().Launch();
		return true;
	}

	/*
	 * Launch Propeller with the result of the match
	 */
	public bool LaunchAfterMatch (int score)
	{
		Debug.Log("PropellerSDKProvider: launching Propeller after the match, score " + score);
		// The match Propeller started, where one is being played.
		Dictionary<string, object> matchResult = new Dictionary<string, object>();
		// With no active match only the score is sent; for example, score 1200 with no match gives
		// a dictionary holding just score = 1200.
		if (matchIsActive)
		{
			matchResult["tournamentid"] = tournamentId;
			matchResult["matchid"] = matchId;
		}
		matchResult["score"] = score;
		// Cleared so a later launch does not resend the same match ids.
		matchIsActive = false;
		OnFalseBackFromBackground();
		PropellerSDK.Instance().LaunchWithMatchResult(matchResult);
		return true;
	}

	/*
	 * Get Propeller Challenge Count
	 */
	public void GetChallengeCounts (){}

	/*
	 * SDK Social Login
	 */
	public void SdkSocialLogin(bool allowCache){}

	/*
	 * SDK Social Invite
	 */
	public void SdkSocialInvite(string subject, string longMessage, string shortMessage, string linkUrl){}
	
	/*
	 * SDK Social Share
	 */
	public void SdkSocialShare(string subject, string longMessage, string shortMessage, string linkUrl){}

	/*
	 * SDK Completed With Exit
	 */
	public void SdkCompletedWithExit()
	{
		Debug.Log("PropellerSDKProvider: Propeller closed");
		OnEndGUI();
	}

	/*
	 * SDK Completed With Match
	 */
	public void SdkCompletedWithMatch(Dictionary<string, string> matchInfo)
	{
		// Both keys are read with the indexer, which throws KeyNotFoundException if one is
		// missing; the match is then not marked active and StartMatchEvent is not raised.
		tournamentId = matchInfo["tournamentid"];
		matchId = matchInfo["matchid"];
		matchIsActive = true;
		Debug.Log("PropellerSDKProvider: match " + matchId + " of " + tournamentId + " starts");
		OnStartMatch();
	}

	/*
	 * SDK Failed
	 */
	public void SdkFailed(string reason)
	{
		Debug.Log("PropellerSDKProvider: Propeller failed: " + reason);
		OnFail();
	}

	/*
	 * Challenge Count Updated
	 */
	public void ChallengeCountUpdated(int count)
	{
		// Forwards the count unchanged to UpdateChallengeCountEvent subscribers.
		OnUpdateChallengeCount(count);
	}
	#endregion
}
