/// <summary>
/// Values the whole game shares: the data of the payment partner and the plist read's time-out.
/// </summary>
public static class GlobalGameController
{
	public static SendData PLSendData = new SendData();
	public static float plistTimeOut;

	public class SendData
	{
		/// <summary>
		/// The price in roubles where the partner gives one, else -1.
		/// </summary>
		public int moneyRub = -1;
	}
}
