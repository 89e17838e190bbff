using UnityEngine;

public enum PrefNames
{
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
