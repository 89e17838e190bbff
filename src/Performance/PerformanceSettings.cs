namespace Performance
{
	/// <summary>
	/// The performance class of the device the game runs on.
	/// </summary>
	public static class PerformanceSettings
	{
		public static DevicePerformanceClass devicePerformanceType;

		/// <summary>
		/// The device is classified the first time the setting is read.
		/// </summary>
		static PerformanceSettings ()
		{
			devicePerformanceType = DevicePerformance.Instance.PerformanceClass;
		}
	}
}
