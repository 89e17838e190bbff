/*
 * Schedules a come-back reminder each time the app goes to the background. When the app returns,
 * it clears the icon badge and the local notifications through PluginHelper. Unity's
 * OnApplicationPause drives both paths: true takes the background path and false takes the return
 * path. The reminder is built from the away message text with a delay of 24.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class LocalNotifications : MonoBehaviour
{
	readonly string oldNotificationDirectory;
	readonly string oldNotificationFile;
	readonly string localNotificationIDKey;
	readonly string xmlLocalNotificationURLKey;
	readonly string xmlLocalNotificationIDKey;
	readonly string xmlNotificationIDKey;
	readonly string xmlNotificationURLKey;
	readonly string xmlNotificationDelayKey;
	readonly string xmlNotificationAlertBodyKey;
	readonly float defaultXmlDelay;
	List<string> oldIDs;

	void Awake ()
	{
	}

	void OnDestroy ()
	{
	}

	void LoadOldNotificationData ()
	{
	}

	void SaveOldNotificationData ()
	{
	}

	void UpdateXMLNotifications ()
	{
	}

	void ScheduleLocalXMLNotification (string xmlID, string xmlURL, string xmlAlertBody, DateTime fireDate)
	{
	}

	void CheckStartNotification ()
	{
	}

	void HandleBackFromBackground ()
	{
	}

	/// <summary>
	/// Unity calls this with true when the app is paused and with false when it resumes, so the
	/// reminder is scheduled on leaving and cleared on coming back.
	/// </summary>
	void OnApplicationPause (bool paused)
	{
		if (paused)
			ToBackground ();
		else
			FromBackground ();
	}

	void ToBackground ()
	{
		Debug.Log ("LocalNotifications: to background");
		CreateNewLocalNotification ();
	}

	/// <summary>
	/// The come-back reminder fires a day after the app went to the background.
	/// </summary>
	void CreateNewLocalNotification ()
	{
		PluginHelper.Set (new PMStandardLocalNotif (MiscTexts.localNotificationAwayMessage, 24f));
		PluginHelper.SetFinish (null);
	}

	void FromBackground ()
	{
		Debug.Log ("LocalNotifications: back from background");
		// The badge is cleared first, then the notifications held by PluginHelper.
		RemoveBadgeNumber ();
		RemoveLocalNotifications ();
	}

	/// <summary>
	/// A notification presented now with the badge number -1 clears the app icon's badge.
	/// </summary>
	void RemoveBadgeNumber ()
	{
		UnityEngine.iOS.LocalNotification badgeNotification = new UnityEngine.iOS.LocalNotification ();
		badgeNotification.applicationIconBadgeNumber = -1;
		UnityEngine.iOS.NotificationServices.PresentLocalNotificationNow (badgeNotification);
	}

	void RemoveLocalNotifications ()
	{
		PluginHelper.Clear ();
	}
}
