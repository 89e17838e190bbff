using UnityEngine;
using System.Xml;
using System.Collections.Generic;
using System;

public class MoreGamesXmlValue : PMXmlValue {
	
#region Data from Xml
	string variant;
	List<MGApp> apps;
#endregion
	
	/// <summary>
	/// False until a load starts.
	/// </summary>
	bool loadingInProgress=false;
	/// <summary>
	/// A HashSet ignores duplicate tags, so each loading tag counts only once.
	/// </summary>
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
    public override void Parse(XmlNode node) {

	}

    void LoadFromXml(XmlNode node) {

	}
    #endregion

    #region Textures loading
    void PrepareResources() {

	}
	
	private void OnResourceLoaded(UnityEngine.Object obj, string tag) {

	}
	
	private void OnFailToLoadResource(string tag) {

	}
	
	private void AllResourcesReady() {

	}

    public void LoadResources() {

	}

    public void ReleaseResources() {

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
	string iconUrl;

    #region Constructors

    public MGApp(string appid, string title, string text){}
	public MGApp(string appid, string title, string text, bool useIcon){}
	public MGApp(string appid, string title, string text, bool useIcon, bool getIconFromItunes){}
	public MGApp(string appid, string title, string text, bool useIcon, string iconUrl){}
    #endregion
    /// <summary>
    /// Write-only; the value cannot be read back through this property.
    /// </summary>
    public string IconUrl { set{}}
}
