using System.Collections.Generic;
using UnityEngine;

namespace Performance
{
	/// <summary>
	/// Serves device specific, computing operations
	/// </summary>
	public class DevicePerformance
	{
		/// <summary>
		/// Publicly readable; only this class can change it.
		/// </summary>
		public DevicePerformanceClass PerformanceClass
		{
			get { return performanceClass; }
			private set { performanceClass = value; }
		}

		/// <summary>
		/// Maps each performance class to an array of iPhoneGeneration values.
		/// </summary>
		private Dictionary<DevicePerformanceClass, iPhoneGeneration[]> deviceClass;
		private static DevicePerformance instance;
		private DevicePerformanceClass performanceClass;

		public void SetShaders ()
		{
		}

		public void SetShaders (bool isForced)
		{
		}

		void EstablishPerformanceClass ()
		{
		}
	}
}
