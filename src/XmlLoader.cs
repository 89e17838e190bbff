using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Xml;

public class XmlLoader : MonoBehaviour
{
	public event XmlLoadDelegate XmlLoadEvent;
	public event XmlLoadFailDelegate XmlLoadFailEvent;
	
	Dictionary<string, PMXmlValue> xmlParamsDict = new Dictionary<string, PMXmlValue>();
	float timeout;
	bool timeoutFromPlist = false;

	public static XmlLoader instance;
	
	public void OnXmlLoadEvent(Dictionary<string, PMXmlValue> xmlParams)
	{
		if (XmlLoadEvent != null)
		{
			XmlLoadEvent(xmlParams);
		}
	}
	
	public void OnXmlLoadFailEvent(string xmlPath)
	{
		if (XmlLoadFailEvent != null)
		{
			XmlLoadFailEvent(xmlPath);
		}
	}

    public void Init()
    {
#if UNITY_EDITOR
		if (PlayerPrefs.GetInt("DevelopmentMode") == 0)
		{
			PlayerPrefs.SetString("DevelopmentURL", PMLanguageSettings.LoadDevHost() + "plist/");
		}
		else
		{
			PlayerPrefs.SetString("DevelopmentURL", PMLanguageSettings.LoadHost() + "plist/");
		}
#endif

        PMLogZenmetor.Log("XmlLoader.Init: XMLLoader.instance = " + this);
        PMLogZenmetor.Log("XmlLoader.Init: XMLLoader.instance=this=" + (this == XmlLoader.instance));

        timeout = GlobalGameController.plistTimeOut;
        timeout = timeout == 0 ? 10 : timeout;
    }

	public void LoadXml(string url)
	{
		Debug.Log("XmlLoader: loading " + url + " (timeout " + timeout + " s)");
		WWW xmlFile = new WWW (url);
		
		StartCoroutine(ReadXmlFromFile(xmlFile));
	}

	/// <summary>
	/// A load still in progress after the timeout is marked as timed out, so it ends as failed.
	/// </summary>
	private IEnumerator TimeoutCheck(Semafor loadingInProgress, WWW xmlFile)
	{
		yield return new WaitForSeconds(timeout);
		if (loadingInProgress.IsBlocked())
		{
			timeoutFromPlist = true;
			Debug.Log("XmlLoader: " + xmlFile.url + " timed out after " + timeout + " s");
		}
	}
	
	private IEnumerator ReadXmlFromFile(WWW xmlFile)
	{
		Semafor loadingInProgress = new Semafor();
		loadingInProgress.Block();
		StartCoroutine(TimeoutCheck(loadingInProgress, xmlFile));
		yield return xmlFile;
		loadingInProgress.Unblock();
		if (timeoutFromPlist == false)
		{
			if (xmlFile.error == null)
			{
				XmlDocument xmldoc = new XmlDocument();
				xmldoc.XmlResolver = null;
				xmldoc.LoadXml(xmlFile.text);
				XmlNode root = xmldoc.SelectSingleNode("root");
				foreach (XmlNode node in root.ChildNodes)
				{
					if (node.Name.StartsWith("#"))
					{
						continue;
					}
					
					PMXmlValue value = xmlParamsDict.ControlledIndexer(node.Name);
					if (value == null)
					{
						continue;
					}
					value.Parse(node);
					xmlParamsDict[node.Name] = value;
				}
				Debug.Log("XmlLoader: " + xmlFile.url + " loaded, " + xmlParamsDict.Count + " parameters");
				OnXmlLoadEvent(xmlParamsDict);
			}
			else
			{
				Debug.Log("XmlLoader: " + xmlFile.url + " failed: " + xmlFile.error);
				OnXmlLoadFailEvent(xmlFile.url);
			}
		}
		else
		{
			OnXmlLoadFailEvent(xmlFile.url);
		}
	}
}
