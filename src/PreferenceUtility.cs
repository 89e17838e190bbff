using UnityEngine;

/// <summary>
/// Player prefs under the names of PrefNames.
/// </summary>
public static class PreferenceUtility
{
    public static int GetInt(PrefNames pref, int defaultValue)
    {
        return PlayerPrefs.GetInt(pref.ToString(), defaultValue);
    }
}
