public enum PMDeviceType 
{
	/// <summary>
	/// Unknown is 0, so an unset value reads as Unknown.
	/// </summary>
	Unknown,
	iPhone1G,
	iPhone3G,
	iPhone3GS,
	iPhone4,
	iPhone4S,
	iPhone5,
	iPhone5C,
	iPhone5S,
	iPodTouch1,
	iPodTouch2,
	iPodTouch3,
	iPodTouch4,
	iPodTouch5,
	iPad1,
	iPad2,
	iPad3,
	iPad4,
	iPadAir,
	iPadMini,
	iPadMiniRetina
}
