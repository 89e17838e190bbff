public class PMStandardLocalNotif : PMLocalNotification
{
	/// <summary>
	/// Protected, so only this class and its subclasses can read hours.
	/// </summary>
	protected float hours;
}
