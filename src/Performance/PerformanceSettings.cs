namespace Performance
{
	/// <summary>
	/// The performance class of the device the game runs on.
	/// </summary>
	public static class PerformanceSettings
	{
		public static DevicePerformanceClass devicePerformanceType;
	}
}
