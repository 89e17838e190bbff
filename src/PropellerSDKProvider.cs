using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Not an IAdsProvider. It raises its own events for tournament matches and challenge counts.
/// </summary>
public class PropellerSDKProvider : MonoBehaviour
{
	#region EVENTS
	public event AdAction FailEvent;

	public event AdAction EndGUIEvent;

	public event AdAction StartMatchEvent;

	/// <summary>
	/// Uses AdActionInt, unlike the other events, so subscribers receive the challenge count
	/// itself.
	/// </summary>
	public event AdActionInt UpdateChallengeCountEvent;

	public event AdAction FalseBackFromBackgroundEvent;
	#endregion

	#region VARIABLES
	private PropellerListener propellerListener;
	private string matchId;
	private string tournamentId;
	private bool matchIsActive;
	#endregion

	#region PRIVATE METHODS
	private void OnFail(){}

	private void OnEndGUI(){}

	private void OnStartMatch(){}

	private void OnUpdateChallengeCount(int count){}
	
	private void OnFalseBackFromBackground(){}
	#endregion
	
	#region PUBLIC METHODS
	/// <summary>
	/// One of two Initialize overloads: this one takes a parent Transform, the other takes nothing.
	/// </summary>
	public void Initialize (Transform parent)
	{
	}

	/// <summary>
	/// Private, unlike the methods around it in this region, so only this class wires its events.
	/// </summary>
	private void SetEvents ()
	{
	}
	
	/*
	 * Initial Propeller SDK
	 */
	public void Initialize (){}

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
	public void SdkCompletedWithExit(){}

	/*
	 * SDK Completed With Match
	 */
	public void SdkCompletedWithMatch(Dictionary<string, string> matchInfo){}

	/*
	 * SDK Failed
	 */
	public void SdkFailed(string reason){}

	/*
	 * Challenge Count Updated
	 */
	public void ChallengeCountUpdated(int count){}
	#endregion
}
