/*
 * Holds a list of named car settings, each pairing a name with a CarDynamics, and declares methods
 * to save and load all of them, one by name, or one from a data string.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using UnityEngine;

public class CarSettingsProcessor
{
	public class CarSetting
	{
		public string settingName;
		public CarDynamics carDynamics;
	}

	public List<CarSetting> settings;
	readonly string defaultSettingsPath;

	public CarSettingsProcessor ()
	{
	}

	public void SaveSettings ()
	{
	}

	public void SaveSetting (CarDynamics carDynamics, string name)
	{
	}

	public void LoadSettings ()
	{
	}

	public void LoadSetting (CarDynamics carDynamics, string name)
	{
	}

	public void LoadSetting (string data, CarDynamics carDynamics)
	{
	}
}
