/*
 * A base asset type for tool settings, with their shared asset folder path.
 */
using UnityEngine;

public class ToolSettings : ScriptableObject
{
	protected static readonly string SETTINGS_FOLDER = "Assets/Resources/Settings/";
}
