using System;

public class PMStandardLocalNotif : PMLocalNotification
{
	/// <summary>
	/// A notification that fires the given number of hours from now.
	/// </summary>
	public PMStandardLocalNotif(string message, float hours) : base(message)
	{
		this.hours = hours;
		date = DateTime.Now.AddHours(hours);
	}

	protected float hours;
}
