// Stand-in for the engine's device description: the model name a device of the run's platform
// reports.
namespace UnityEngine
{
	public static class SystemInfo
	{
		/// <summary>"iPhone" on the iPhone platform, else the host's "PC".</summary>
		public static string deviceModel
		{
			get { return Application.platform == RuntimePlatform.IPhonePlayer ? "iPhone" : "PC"; }
		}
	}
}
