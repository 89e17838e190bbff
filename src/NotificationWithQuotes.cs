using UnityEngine;
using System;
using System.Collections.Generic;

public class NotificationWithQuotes : MonoBehaviour {

    /// <summary>
    /// One static instance backs all the static methods.
    /// </summary>
    private static NotificationWithQuotes instance = null;

	private List<PMLocalNotification> notifs;
	
	public static void ClearNotifications() {

	}

    /// <summary>
    /// Sets notifications with different quotes, according to input parameters. It uses default source.
    /// </summary>
    /// <param name="days">Days string is in format "MON-WED-FRI-SUN"</param>
    public static void SetLocalNotifWithDifferentText(string days, int hours, int minutes) {

	}

    /// <summary>
    /// Sets notifications with different quotes, according to input parameters. It uses default source.
    /// </summary>
    /// <param name="days">schedule set it to all days</param>
    public static void SetLocalNotifWithDifferentText (DayOfWeek[] days, int hours, int minutes){

	}

	
	/// <summary>
	/// Instance counterpart of the public static overloads; the names differ only in the case of
	/// the first letter.
	/// </summary>
	private void setLocalNotifWithDifferentText(DayOfWeek[] days, int hours, int minutes) {

	}
}
