using UnityEngine;

/// <summary>
/// Receives the parsed parameters; the fail delegate receives only the path.
/// </summary>
public delegate void XmlLoadDelegate(System.Collections.Generic.Dictionary<string, PMXmlValue> xmlParams);
public delegate void XmlLoadFailDelegate(string xmlPath);

public enum RemoteParamName
{
	MODE_POPUP_INTERVAL,
	GAME_PROTECTION_POPUP_INTERVAL,
	END_GAME_AD_INTERVAL
}
