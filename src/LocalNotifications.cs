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
	/// <summary>
	/// Readonly fields can be set only in their declarations or in a constructor.
	/// </summary>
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
	/// Unity passes true when the app goes to the background and false when it returns.
	/// </summary>
	void OnApplicationPause (bool paused)
	{
	}

	void ToBackground ()
	{
	}

	void CreateNewLocalNotification ()
	{
	}

	void FromBackground ()
	{
	}

	void RemoveBadgeNumber ()
	{
	}

	void RemoveLocalNotifications ()
	{
	}
}
