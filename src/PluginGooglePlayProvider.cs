using UnityEngine;

/// <summary>
/// The Google Play plugin as a platform manager's social provider; where it is the social
/// provider, it alone serves the popups and prompts.
/// </summary>
public class PluginGooglePlayProvider : MonoBehaviour, IUtilityProvider
{
}
