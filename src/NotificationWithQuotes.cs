using UnityEngine;
using System;
using System.Collections.Generic;

public class NotificationWithQuotes : MonoBehaviour {

    /// <summary>
    /// One static instance backs all the static methods.
    /// </summary>
    private static NotificationWithQuotes instance = null;

	private List<PMLocalNotification> notifs;

	/// <summary>
	/// The default source: a text asset in Resources with one quote a line.
	/// </summary>
	private static readonly string defaultSource = "Quotes";

	/// <summary>
	/// The weekdays in the format "MON-WED-FRI-SUN", and the hour and minute the quotes are
	/// scheduled at when the app goes to the background.
	/// </summary>
	public string days;
	public int hours;
	public int minutes;

	void Awake() {
		instance = this;
	}

	void OnApplicationPause(bool paused) {
		if (paused) {
			SetLocalNotifWithDifferentText(days, hours, minutes);
		}
	}
	
	public static void ClearNotifications() {
		PluginHelper.Clear();
	}

    /// <summary>
    /// Sets notifications with different quotes, according to input parameters. It uses default source.
    /// </summary>
    /// <param name="days">Days string is in format "MON-WED-FRI-SUN"</param>
    public static void SetLocalNotifWithDifferentText(string days, int hours, int minutes) {
		List<DayOfWeek> weekDays = new List<DayOfWeek>();
		foreach (string name in days.Split('-')) {
			foreach (DayOfWeek day in Enum.GetValues(typeof(DayOfWeek))) {
				if (day.ToString().Substring(0, 3).ToUpper() == name) {
					weekDays.Add(day);
				}
			}
		}
		SetLocalNotifWithDifferentText(weekDays.ToArray(), hours, minutes);
	}

    /// <summary>
    /// Sets notifications with different quotes, according to input parameters. It uses default source.
    /// </summary>
    /// <param name="days">schedule set it to all days</param>
    public static void SetLocalNotifWithDifferentText (DayOfWeek[] days, int hours, int minutes){
		instance.setLocalNotifWithDifferentText(days, hours, minutes);
	}

	
	private void setLocalNotifWithDifferentText(DayOfWeek[] days, int hours, int minutes) {
		Debug.Log("NotificationWithQuotes: quotes on " + string.Join(", ", days) + " at " + hours.ToString("00") + ":" + minutes.ToString("00"));
		string[] quotes = ((TextAsset)Resources.Load(defaultSource)).text.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
		notifs = new List<PMLocalNotification>();
		for (int i = 0; i < days.Length; i++) {
			PMLocalNotification notif = new PMLocalNotification("message", quotes[i % quotes.Length].Trim());
			notif.date = NextDate(days[i], hours, minutes);
			notifs.Add(notif);
		}
		PluginHelper.Set(notifs);
		PluginHelper.SetFinish(null);
	}

	/// <summary>
	/// The next time the day comes at hours:minutes: today if that time is still ahead, else a
	/// week later.
	/// </summary>
	private static DateTime NextDate(DayOfWeek day, int hours, int minutes) {
		DateTime now = DateTime.Now;
		DateTime date = now.Date.AddDays(((int)day - (int)now.DayOfWeek + 7) % 7).AddHours(hours).AddMinutes(minutes);
		return date > now ? date : date.AddDays(7);
	}
}
