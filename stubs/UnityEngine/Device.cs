// Stand-in for the engine's device and render settings: the iOS device generation (what the host's
// --device names; Unknown, as off iOS, by default), the quality level and the scene's skybox.
namespace UnityEngine
{
	/// <summary>The iOS device models, oldest first.</summary>
	public enum iPhoneGeneration
	{
		Unknown, iPhone, iPhone3G, iPhone3GS, iPodTouch1Gen, iPodTouch2Gen, iPodTouch3Gen, iPad1Gen,
		iPhone4, iPodTouch4Gen, iPad2Gen, iPhone4S, iPad3Gen, iPhone5, iPodTouch5Gen, iPadMini1Gen,
		iPad4Gen, iPhone5C, iPhone5S
	}

	public static class iPhone
	{
		/// <summary>The device the game runs on; the host sets it.</summary>
		public static iPhoneGeneration generation = iPhoneGeneration.Unknown;
	}

	/// <summary>The quality levels, lowest first.</summary>
	public enum QualityLevel { Fastest, Fast, Simple, Good, Beautiful, Fantastic }

	/// <summary>Keeps the level; renders nothing.</summary>
	public static class QualitySettings
	{
		public static QualityLevel currentLevel = QualityLevel.Good;
	}

	/// <summary>The loaded scene's render settings; its builder sets the skybox.</summary>
	public static class RenderSettings
	{
		public static Material skybox;
	}
}
