using UnityEngine;
using System;

/// <summary>
/// Base for notifications. A subclass turns the message into one or more platform notifications.
/// </summary>
public abstract class PMLocalNotification
{
	public abstract LocalNotification[] SetNotification();
	
	protected string message;
	
	public PMLocalNotification(string message)
	{
		this.message = message;
	}
}

public partial class PMExtendedLocalNotif : PMLocalNotification
{
	#region Methods
	private void SetDays(string days)
	{
		
	}
	#endregion
	
	/// <summary>
	/// Weekdays, hour and minute for a repeating notification.
	/// </summary>
	protected DayOfWeek[] days;
	
	protected int hours;
	protected int minutes;
}
