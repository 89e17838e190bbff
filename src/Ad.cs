using System;
using UnityEngine;
/// <summary>
/// advertisement
/// </summary>
public class Ad {

    private string adName;
    private string adLocation;
    private string[] adAlternative;
    private string adParams;
    private bool alwaysMoreGames;
    private float percentage;
    private bool forever;

    static readonly char[] separatos = {'=','{'};
			
	/// <summary>
	/// The name is "provider", "provider=variant" or "provider=variant{params}".
	/// </summary>
	public Ad(String name) {
		string[] parts = name.Split(separatos);
		adName = parts[0];
		adLocation = parts.Length > 1 && name.Contains("=") ? parts[1] : "";
		int paramsStart = name.IndexOf('{');
		adParams = paramsStart >= 0 ? name.Substring(paramsStart + 1).TrimEnd('}') : "";
	}

	/// <summary>
	/// roll marks an ad that is shown whatever the rotation says.
	/// </summary>
	public Ad(String name, String location = "", bool roll = false) : this(name) {
		if (!String.IsNullOrEmpty(location))
			adLocation = location;
		forever = roll;
	}

	/// <summary>
	/// The network that shows the ad, and the variant (its placement there).
	/// </summary>
	public string provider { get { return adName; } }
	public string variant { get { return adLocation; } }

    public void Clear() {
		adName = null;
		adLocation = null;
		adAlternative = null;
		adParams = null;
		alwaysMoreGames = false;
		percentage = 0f;
		forever = false;
    }

}
