/*
 * Holds a local notification's date, text, action and sound, and turns them into a one-element
 * LocalNotification array.
 */
using UnityEngine;
using System;

public class PMLocalNotification
{
	public virtual LocalNotification[] SetNotification()
	{
		LocalNotification notification = new LocalNotification();
		notification.fireDate = date;
		notification.alertBody = text;
		notification.alertAction = action;
		notification.soundName = soundName;
		// The method is virtual, so a subclass can return several notifications instead of one.
		return new LocalNotification[] { notification };
	}
	
	/// <summary>
	/// Keeps the constructor's text; text starts equal to it but is public and can be changed.
	/// </summary>
	protected string message;

	public DateTime date;
	public string text;
	public string action;
	public string soundName;
	
	public PMLocalNotification(string message)
	{
		this.message = message;
		this.text = message;
	}

	/// <summary>
	/// The type is the notification's action, for example "message" or "sale".
	/// </summary>
	public PMLocalNotification(string type, string text) : this(text)
	{
		this.action = type;
	}
}

public partial class PMExtendedLocalNotif : PMLocalNotification
{
	public PMExtendedLocalNotif(string message) : base(message)
	{
	}

	#region Methods
	private void SetDays(string days)
	{
		
	}
	#endregion
	
	protected DayOfWeek[] days;
	
	protected int hours;
	protected int minutes;
}
