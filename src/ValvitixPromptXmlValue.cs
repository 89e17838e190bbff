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
    int displayCounter;
    DateTime lastDisplayDate;

	public ValvitixPromptXmlValue() {}
	
#region Parsing methods	
	/// <summary>
	/// The node's name is the variant; its state for this player is read back from the prefs.
	/// </summary>
	public override void Parse(XmlNode node) {
		variant = node.Name;
		LoadFromXml(node);
		LoadPromptState();
	}

    void LoadFromXml(XmlNode node) {
		enabled = bool.Parse(node["enabled"].InnerText);
		interval = float.Parse(node["interval"].InnerText, System.Globalization.CultureInfo.InvariantCulture);
		showAfterChange = bool.Parse(node["showAfterChange"].InnerText);
		displayCount = int.Parse(node["displayCount"].InnerText);
		carousel = new List<SinglePrompt>();
		foreach (XmlNode promptNode in node["carousel"].ChildNodes) {
			if (promptNode.NodeType != XmlNodeType.Element)
				continue;
			string appid = promptNode["appid"].InnerText;
			string title = promptNode["title"].InnerText;
			string text = promptNode["text"].InnerText;
			bool useIcon = promptNode["useIcon"] != null && bool.Parse(promptNode["useIcon"].InnerText);
			SinglePrompt prompt;
			if (promptNode["iconUrl"] != null)
				prompt = new SinglePrompt(appid, title, text, useIcon, promptNode["iconUrl"].InnerText);
			else
				prompt = new SinglePrompt(appid, title, text, useIcon);
			prompt.type = (ValvitixPromptType)Enum.Parse(typeof(ValvitixPromptType), promptNode["type"].InnerText);
			prompt.buttonType = (ValvitixPromptButtonType)Enum.Parse(typeof(ValvitixPromptButtonType), promptNode["buttonType"].InnerText);
			if (promptNode["bundleName"] != null)
				prompt.BundleName = promptNode["bundleName"].InnerText;
			carousel.Add(prompt);
		}
	}

    public void UpdatePromptsIconUrl(Dictionary<string, string> promptIconUrls) {
		foreach (SinglePrompt prompt in carousel)
			if (promptIconUrls.ContainsKey(prompt.AppId))
				prompt.IconUrl = promptIconUrls[prompt.AppId];
	}

    public void UpdatePromptsBundleName(Dictionary<string, string> bundleNames) {
		foreach (SinglePrompt prompt in carousel)
			if (bundleNames.ContainsKey(prompt.AppId))
				prompt.BundleName = bundleNames[prompt.AppId];
	}

#endregion
    #region Storeing and restoring methods

    /// <summary>
    /// The prefs key of this variant's state.
    /// </summary>
    string StateKey { get { return "ValvitixPrompt_" + variant; } }

    private void SavePromptState() {
        PlayerPrefs.SetInt(StateKey + "_promptIdx", promptIdx);
        PlayerPrefs.SetInt(StateKey + "_displayCounter", displayCounter);
        PlayerPrefs.SetString(StateKey + "_lastDisplayDate", lastDisplayDate.Ticks.ToString());
        PlayerPrefs.Save();
    }

    /// <summary>
    /// With showAfterChange, a prompt whose config differs from the one the state was kept for
    /// (disabled and enabled again, or changed otherwise) starts over.
    /// </summary>
    private void LoadPromptState() {
        if (showAfterChange && PlayerPrefs.GetString(StateKey + "_prompt") != PromptDescription) {
            RestartPromptState();
        } else {
            promptIdx = PlayerPrefs.GetInt(StateKey + "_promptIdx") % Math.Max(carousel.Count, 1);
            displayCounter = PlayerPrefs.GetInt(StateKey + "_displayCounter");
            lastDisplayDate = new DateTime(long.Parse(PlayerPrefs.GetString(StateKey + "_lastDisplayDate", "0")));
        }
        SerializePrompt();
    }

    private void RestartPromptState() {
        promptIdx = 0;
        displayCounter = 0;
        lastDisplayDate = DateTime.MinValue;
        SavePromptState();
    }

    /// <summary>
    /// Keeps the config the state belongs to.
    /// </summary>
    private void SerializePrompt() {
        PlayerPrefs.SetString(StateKey + "_prompt", PromptDescription);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// The config in short: enabled, the display rules and the carousel's apps.
    /// </summary>
    string PromptDescription {
        get {
            List<string> apps = carousel.ConvertAll(prompt => prompt.AppId);
            return enabled + ";" + interval + ";" + displayCount + ";" + string.Join(",", apps.ToArray());
        }
    }

    #endregion

    #region Displaying

    /// <summary>
    /// An enabled prompt shows until its carousel has been shown displayCount times; unless it is
    /// shown now, the interval (hours) since the last one has to have passed.
    /// </summary>
    public bool CanShow(bool now) {
        return enabled && carousel.Count > 0 && displayCounter < displayCount
            && (now || (DateTime.Now - lastDisplayDate).TotalHours >= interval);
    }

    public SinglePrompt ActualPrompt {
        get { return carousel[promptIdx]; }
    }

    /// <summary>
    /// The actual prompt was shown: the next one of the carousel is due, and a full round counts.
    /// </summary>
    public void PromptDisplayed() {
        lastDisplayDate = DateTime.Now;
        promptIdx++;
        if (promptIdx >= carousel.Count) {
            promptIdx = 0;
            displayCounter++;
        }
        SavePromptState();
    }

    public List<SinglePrompt> Carousel {
        get { return carousel; }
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

    public SinglePrompt(string appid, string title, string text){
		this.appid = appid;
		this.title = title;
		this.text = text;
	}
	public SinglePrompt(string appid, string title, string text, bool useIcon) : this(appid, title, text){
		this.useIcon = useIcon;
	}
	public SinglePrompt(string appid, string title, string text, bool useIcon, bool getIconFromItunes) : this(appid, title, text, useIcon){
		this.getIconFromItunes = getIconFromItunes;
	}
	public SinglePrompt(string appid, string title, string text, bool useIcon, string iconUrl) : this(appid, title, text, useIcon){
		this.iconUrl = iconUrl;
	}
    #endregion
    public string BundleName { set{ bundleName = value; }}
	public string IconUrl { set{ iconUrl = value; }}

	public string AppId { get { return appid; } }
	public string Title { get { return title; } }
	public string Text { get { return text; } }
	/// <summary>
	/// The icon the popup shows: the icon URL where the prompt uses its icon, else none.
	/// </summary>
	public string Icon { get { return useIcon ? iconUrl : ""; } }
}
