using System.Globalization;

/// <summary>
/// Helpers of the plugin manager for prices.
/// </summary>
public static class PMTools
{
	/// <summary>
	/// A price as the App Store writes it, with two decimals: 0.99.
	/// </summary>
	public static string FloatToIOSPrice(float price)
	{
		return price.ToString("0.00", CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// The number a price text holds; 0 where it holds none.
	/// </summary>
	public static float ConvertToFloat(this string value)
	{
		float number;
		return float.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number) ? number : 0;
	}
}
