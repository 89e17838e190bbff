/*
 * Classifies the device once, on first access to Instance, by looking up its iOS generation in
 * five lists that run from Slow to Fast. The constructor fills the lists, then sets
 * PerformanceClass from them. A generation found in no list keeps the starting class Fast.
 * PerformanceClass can be read from outside but only set inside.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Performance
{
	/// <summary>
	/// Serves device specific, computing operations
	/// </summary>
	public class DevicePerformance
	{
		public DevicePerformanceClass PerformanceClass
		{
			get { return performanceClass; }
			private set { performanceClass = value; }
		}

		private Dictionary<DevicePerformanceClass, iPhoneGeneration[]> deviceClass;
		private static DevicePerformance instance;
		private DevicePerformanceClass performanceClass;

		/// <summary>
		/// The one classification of the device, made on first use.
		/// </summary>
		public static DevicePerformance Instance
		{
			get
			{
				if (instance == null)
					instance = new DevicePerformance ();
				return instance;
			}
		}

		DevicePerformance ()
		{
			deviceClass = new Dictionary<DevicePerformanceClass, iPhoneGeneration[]> ();
			// Each generation is in one list only; an iPhone4S, for example, is only under
			// Medium_Fast.
			deviceClass [DevicePerformanceClass.Slow] = new iPhoneGeneration[] { iPhoneGeneration.iPhone, iPhoneGeneration.iPhone3G, iPhoneGeneration.iPodTouch1Gen, iPhoneGeneration.iPodTouch2Gen };
			deviceClass [DevicePerformanceClass.Medium_Slow] = new iPhoneGeneration[] { iPhoneGeneration.iPhone3GS, iPhoneGeneration.iPodTouch3Gen, iPhoneGeneration.iPad1Gen };
			deviceClass [DevicePerformanceClass.Medium] = new iPhoneGeneration[] { iPhoneGeneration.iPhone4, iPhoneGeneration.iPodTouch4Gen };
			deviceClass [DevicePerformanceClass.Medium_Fast] = new iPhoneGeneration[] { iPhoneGeneration.iPhone4S, iPhoneGeneration.iPad2Gen, iPhoneGeneration.iPadMini1Gen, iPhoneGeneration.iPodTouch5Gen };
			deviceClass [DevicePerformanceClass.Fast] = new iPhoneGeneration[] { iPhoneGeneration.iPhone5, iPhoneGeneration.iPhone5C, iPhoneGeneration.iPhone5S, iPhoneGeneration.iPad3Gen, iPhoneGeneration.iPad4Gen };
			// Must come after the lists are filled, since it searches them.
			EstablishPerformanceClass ();
		}

		public void SetShaders ()
		{
		}

		public void SetShaders (bool isForced)
		{
		}

		/// <summary>
		/// A device in none of the lists (a newer one, or not an iOS device) counts as fast.
		/// </summary>
		void EstablishPerformanceClass ()
		{
			PerformanceClass = DevicePerformanceClass.Fast;
			// Dictionary order is not defined, but because each generation is in one list only, at
			// most one entry matches and the order does not change the result. For example, an
			// iPhone4 matches only Medium and ends as Medium.
			foreach (KeyValuePair<DevicePerformanceClass, iPhoneGeneration[]> entry in deviceClass)
				if (System.Array.IndexOf (entry.Value, iPhone.generation) >= 0)
					PerformanceClass = entry.Key;
			Debug.Log ("DevicePerformance: " + iPhone.generation + " is " + PerformanceClass);
		}
	}
}
