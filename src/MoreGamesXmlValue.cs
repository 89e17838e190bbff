using UnityEngine;
using System.Xml;
using System.Collections.Generic;
using System;

public class MoreGamesXmlValue : PMXmlValue {
	
#region Data from Xml
	string variant;
	List<MGApp> apps;
#endregion
	
	bool loadingInProgress=false;
	HashSet<string> loadingResources=new HashSet<string>();
	
	public MoreGamesXmlValue() {}

    #region Events
    public event AdAction<List<MGApp>> MoreGamesLoadedEvent;
    /// <summary>
    /// Hands subscribers the app list; does nothing when no one is subscribed.
    /// </summary>
    void OnMoreGamesLoaded(List<MGApp> list) { if (MoreGamesLoadedEvent != null) { MoreGamesLoadedEvent(list); } }


    #endregion

    #region Parsing methods
    /// <summary>
    /// The node is one entry of the config's more games: its name is the variant, its app children
    /// the games.
    /// </summary>
    public override void Parse(XmlNode node) {
		LoadFromXml(node);
	}

    /// <summary>
    /// Each app holds its store id, title and text, and an icon url where it has an icon.
    /// </summary>
    void LoadFromXml(XmlNode node) {
		variant = node.Name;
		apps = new List<MGApp>();
		foreach (XmlNode app in node.SelectNodes("app")) {
			string appid = app["appid"].InnerText;
			string title = app["title"].InnerText;
			string text = app["text"].InnerText;
			if (app["iconUrl"] != null)
				apps.Add(new MGApp(appid, title, text, true, app["iconUrl"].InnerText));
			else
				apps.Add(new MGApp(appid, title, text));
		}
	}
    #endregion

    #region Textures loading
    /// <summary>
    /// The list is drawn as OnGUI captions without icons, so no icon is waited for and the games
    /// are ready at once.
    /// </summary>
    void PrepareResources() {
		loadingInProgress = true;
		AllResourcesReady();
	}
	
	private void OnResourceLoaded(UnityEngine.Object obj, string tag) {

	}
	
	private void OnFailToLoadResource(string tag) {

	}
	
	private void AllResourcesReady() {
		loadingInProgress = false;
		OnMoreGamesLoaded(apps);
	}

    public void LoadResources() {
		if (!loadingInProgress)
			PrepareResources();
	}

    public void ReleaseResources() {
		loadingResources.Clear();
		loadingInProgress = false;
	}
	#endregion

}

/// <summary>
/// Every constructor takes appid, title and text first.
/// </summary>
public class MGApp {
	
	string tag;
	
	string appid;
	string title;
	string text;
	string iconUrl;

    #region Constructors

    /// <summary>
    /// The app's tag is its store id. An icon is taken only from its url: one from iTunes comes
    /// through IconUrl once it is known.
    /// </summary>
    public MGApp(string appid, string title, string text){
		this.tag = appid;
		this.appid = appid;
		this.title = title;
		this.text = text;
	}
	public MGApp(string appid, string title, string text, bool useIcon) : this(appid, title, text){}
	public MGApp(string appid, string title, string text, bool useIcon, bool getIconFromItunes) : this(appid, title, text, useIcon){}
	public MGApp(string appid, string title, string text, bool useIcon, string iconUrl) : this(appid, title, text, useIcon){
		if (useIcon)
			this.iconUrl = iconUrl;
	}
    #endregion
    public string IconUrl { set{ iconUrl = value; }}

	public string AppId { get { return appid; } }
	public string Title { get { return title; } }
	public string Text { get { return text; } }
}
