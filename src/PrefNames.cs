using UnityEngine;

public enum PrefNames
{
	/// <summary>
	/// Default is 0 and the rest count up by position; appending keeps earlier values.
	/// </summary>
	Default = 0,
	CameraPosition,
	GridSize,
	SteeringSensitivity,
	LevelName,
	Sound,
	Music,
	CameraYaw,
	CameraPitch,
	CameraHeight,
	CameraDistance,
	LastCarSettingsName,
	AllLevelUnlockedThisVersion,
	AlwaysSkipVideoAdQuestion,
	SoundVolume,
	MusicVolume,
	SystemVolume
}
