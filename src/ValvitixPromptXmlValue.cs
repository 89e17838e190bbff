using UnityEngine;
using System.Xml;
using System.Collections.Generic;
using P31.ThirdParty.SimpleJson;
using System;

public class ValvitixPromptXmlValue : PMXmlValue {
	
	string variant;
	List<SinglePrompt> carousel;
	bool enabled;

    // Data needed for displaying
    float interval; // how often should we show next prompt
    bool showAfterChange; // show again after disable/enable action
    int displayCount; // how many times can we show full carousel

    // Data needed for state storing
    int promptIdx;
    /// <summary>
    /// Zero by default, as is promptIdx.
    /// </summary>
    int displayCounter;
    /// <summary>
    /// Holds DateTime.MinValue until a value is assigned.
    /// </summary>
    DateTime lastDisplayDate;

	/// <summary>
	/// Fields keep their defaults here: carousel is null and enabled is false.
	/// </summary>
	public ValvitixPromptXmlValue() {}
	
#region Parsing methods	
	public override void Parse(XmlNode node) {

	}

    void LoadFromXml(XmlNode node) {

	}

    public void UpdatePromptsIconUrl(Dictionary<string, string> promptIconUrls) {

	}

    public void UpdatePromptsBundleName(Dictionary<string, string> bundleNames) {

	}

#endregion
    #region Storeing and restoring methods

    private void SavePromptState() {

    }

    private void LoadPromptState() {

    }

    private void RestartPromptState() {
    }

    private void SerializePrompt() {
    }

    #endregion

}

/// <summary>
/// Every constructor takes appid, title and text first; the overloads differ only in how the icon
/// is chosen.
/// </summary>
public class SinglePrompt {
	
	string appid;
	string title;
	string text;
	string bundleName;
	string iconUrl;
	bool useIcon;
	bool getIconFromItunes;
	public ValvitixPromptType type;
	public ValvitixPromptButtonType buttonType;

    #region Constructors

    public SinglePrompt(string appid, string title, string text){}
	public SinglePrompt(string appid, string title, string text, bool useIcon){}
	public SinglePrompt(string appid, string title, string text, bool useIcon, bool getIconFromItunes){}
	public SinglePrompt(string appid, string title, string text, bool useIcon, string iconUrl){}
    #endregion
    /// <summary>
    /// Write-only; the value cannot be read back through this property.
    /// </summary>
    public string BundleName { set{}}
	public string IconUrl { set{}}
}
