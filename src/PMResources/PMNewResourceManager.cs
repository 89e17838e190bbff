using UnityEngine;
using System.Collections.Generic;
using System.IO;

namespace PMResources
{
	[System.Serializable]
	public class PMResourcesInfo
	{
		#region Data members
		public bool cacheOnlyOnDemand = false;
		public Dictionary<string, PMResource> resources;
		#endregion
	}
	
	[System.Serializable]
	public class PMResource
	{
		#region Data members
		public PMNResourceType type;
		public PMNResourcePlace place;
		public string path = null;
		public string url = null;
		#endregion
	}
}

public class PMNewResourceManager : MonoBehaviour
{
	#region Data members
	private const int WAIT_BEFORE_NEXT_CACHE = 20000;
	private PMResources.PMResourcesInfo resourcesInfo;
	private List<string> cachingQueue;
	private Dictionary<string, int> numberOfTry;
	private int frameCounter;
	private bool downloadingInProgress;
	private string downloadingResource;
	#endregion
	
	#region Resources path
	static string resourcesPath = null;
	#endregion
	
	#region Resource manager part
	private Dictionary<string, Object> loadedResources; 
	private HashSet<string> loadingByDemand;
	#endregion
	
	#region Events
	public static event PMNAction<Object, string> ResourceLoadedEvent;
	public static event PMNAction<string> FailToLoadResourceEvent;
	#endregion

	private static PMNewResourceManager instance;

	#region Event firing
	private static void OnResourceLoaded(Object obj, string tag)
	{
		if (ResourceLoadedEvent != null)
		{
			PLDebug.Log ("New ResourceManager after event getResource = " + tag + "_" + obj.name);
			ResourceLoadedEvent(obj, tag);
		}
	}
	
	private static void OnFailToLoadResource(string tag)
	{
		if (FailToLoadResourceEvent != null)
		{
			FailToLoadResourceEvent(tag);
		}
	}
	#endregion
	
	#region Public API
	public static void AddResourceFromUnity(PMNResourceType type, string tag, string resourcePath)
	{
		instance.addResource(type, tag, resourcePath);
	}
	
	public static void AddResourceFromInternet(PMNResourceType type, string tag, string url, bool reloadIfExist)
	{
		instance.addResource(type, tag, url, reloadIfExist);
	}
	
	public static void AddResourceAsObject(PMNResourceType type, string tag, Object obj)
	{
		instance.addResource(type, tag, obj);
	}
	
	public static void DeleteResource(string tag)
	{
		instance.deleteResource(tag);
	}
	
	public static bool ChacheOnlyOnDemand
	{
		set
		{
			if (instance.resourcesInfo != null)
			{
				instance.resourcesInfo.cacheOnlyOnDemand = value;
			}
		}
	}
	
	public static void ReleaseResource(string tag)
	{
		instance.releaseResource(tag);
	}
	
	public static void ReleaseAllResources()
	{
		instance.releaseAllResources();
	}
	
	public static void LoadResource(string tag)
	{
		instance.loadResource(tag);
	}
	#endregion
	
	#region Operation part
	private void addResource(PMNResourceType type, string tag, string resourcePath)
	{
		if (resourcesInfo.resources.ContainsKey(tag))
		{
			Debug.LogWarning("PMNewResourceManager::Resource with tag '" + tag + "' exist. Changes will now be applied");
		}
		else
		{
			PMResources.PMResource res = new PMResources.PMResource();
			
			res.path = resourcePath;
			res.type = type;
			res.place = PMNResourcePlace.Unity;
			
			resourcesInfo.resources.Add(tag, res);
		}
	}
	
	private void addResource(PMNResourceType type, string tag, string url, bool reloadIfExist)
	{
		PMResources.PMResource res;
		
		if (resourcesInfo.resources.ContainsKey(tag) == false)
		{
			res = new PMResources.PMResource();
			res.path = PMToolsSimple.MD5Code(url) + PMToolsSimple.GetExtensionWithDotFromUrl(url);
			res.url = url;
			resourcesInfo.resources.Add(tag, res);
			PLDebug.Log ("addResourceFromInternet - AddToCachingQueue = " + tag);
#if UNITY_EDITOR
			Debug.Log ("file = " + PMToolsSimple.GetNameFromUrl(url) + "_");
#endif
		}
		else
		{
			res = resourcesInfo.resources[tag];
		}

		// A resource cached on disk (Local) is downloaded again only when reloadIfExist.
		if (    res.place == PMNResourcePlace.Unity ||  
		    reloadIfExist == true ||
		         (resourcesInfo.cacheOnlyOnDemand == false && res.place == PMNResourcePlace.Internet))
		{
			if (res.place != PMNResourcePlace.Internet || cachingQueue.Contains(tag)==false)
			{
				res.path = PMToolsSimple.MD5Code(url) + PMToolsSimple.GetExtensionWithDotFromUrl(url);
				res.url = url;
			}
			res.type = type;
			res.place = PMNResourcePlace.Internet;

			if (loadedResources.ContainsKey(tag))
			{
				loadedResources.Remove(tag);
			}
			PLDebug.Log ("addResourceFromInternet - AddToCachingQueue = " + tag);
			AddToCachingQueue(tag);
		}
	}
	
	private void addResource(PMNResourceType type, string tag, Object obj)
	{
		if (type == PMNResourceType.Prototype)
		{
			Debug.LogWarning("Saving prototype object as resource? The type of PMNResource object is in invailid state");
		}

		deleteResource(tag);
		PMResources.PMResource res = new PMResources.PMResource();
		res.type = type;
		res.path = tag + Time.time.ToString();
		res.place = PMNResourcePlace.Local;
		
		resourcesInfo.resources.Add(tag, res);
		loadedResources.Add(tag, obj);
	}
	
	private void deleteResource(string tag)
	{
		if (loadedResources.ContainsKey(tag))
		{
			loadedResources.Remove(tag);
		}
		if (resourcesInfo.resources.ContainsKey(tag))
		{
			resourcesInfo.resources.Remove(tag);
			if (cachingQueue.Contains(tag))
			{
				RemoveFromCachingQueue(tag);
			}
		}
	}
	
	private void releaseResource(string tag)
	{
		if (resourcesInfo.resources.ContainsKey(tag))
		{
			if (resourcesInfo.resources[tag].place != PMNResourcePlace.Local)
			{
				if (loadedResources.ContainsKey(tag))
				{
					Destroy(loadedResources[tag]);
					loadedResources.Remove(tag);
				}
			}
		}
	}
	
	private void releaseAllResources()
	{
		foreach(KeyValuePair<string, PMResources.PMResource> kv in resourcesInfo.resources)
		{
			if (kv.Value.place != PMNResourcePlace.Local)
			{
				if (loadedResources.ContainsKey(kv.Key))
				{
					Destroy(loadedResources[kv.Key]);
					loadedResources.Remove(kv.Key);
				}
			}
		}
	}
	
	private void loadResource(string tag)
	{
		if (resourcesInfo.resources.ContainsKey(tag) == false)
		{
			Debug.LogWarning("Resource wiht tag " + tag + " doesn't exist!");
			OnFailToLoadResource(tag);
			return;
		}
		
		if (loadedResources.ContainsKey(tag) == true)
		{
			Debug.Log("Getting resource object " + tag);
			OnResourceLoaded(loadedResources[tag], tag);
			return;
		}
		
		if (resourcesInfo.resources[tag].type == PMNResourceType.Prototype)
		{
			Debug.LogWarning("Getting prototype resource object " + tag);
			OnFailToLoadResource(tag);
			return;
		}
		
		switch (resourcesInfo.resources[tag].place)
		{
		case PMNResourcePlace.Local:
			{
				Debug.Log ("Local Load!");
				// A downloaded resource is read back from the file it was cached in.
				string file = Path.Combine(resourcesPath, resourcesInfo.resources[tag].path);
				if (File.Exists(file))
				{
					Texture2D tex = new Texture2D(2, 2);
					tex.LoadImage(File.ReadAllBytes(file));
					tex.name = tag;
					loadedResources.Add(tag, tex);
					Debug.Log("PMNewResourceManager: " + tag + " read from the cache " + resourcesInfo.resources[tag].path);
					OnResourceLoaded(tex, tag);
				}
				else
				{
					OnFailToLoadResource(tag);
				}
				break;
			}
		case PMNResourcePlace.Unity:
			{
				Debug.Log ("Unity Load!");
				Object obj = Resources.Load(resourcesInfo.resources[tag].path);
				if (obj != null)
				{
					loadedResources.Add(tag, obj);
					OnResourceLoaded(obj, tag);
					PLDebug.Log ("Unity Load! Obj = " + resourcesInfo.resources[tag].path);
					Debug.Log ("Unity Load! Obj = " + resourcesInfo.resources[tag].path);
					break;
				}
				else
				{
					OnFailToLoadResource(tag);
					break;
				}
			}
		case PMNResourcePlace.Internet:
			{
				// A download under way answers the demand too when it ends.
				if (loadingByDemand.Contains(tag) == false)
				{
					loadingByDemand.Add(tag);
				}
				if (downloadingResource != tag)
				{
					PLDebug.Log("NEW Load - Internet " + tag);
					if (cachingQueue.Contains(tag))
					{
						MoveToStartOfCachingQueue(tag);
					}
					else
					{
						AddToCachingQueue(tag);
					}
					DownloadNextResource();
				}
				break;
			}
		}
	}
	#endregion
	
	#region Download processing
	private void ResourceDownloadComplete(PMDownloadedResource res)
	{
		if (loadingByDemand.Contains(res.tag))
		{
			switch (res.type)
			{
			case PMNResourceType.Prefab:
				{
					Object obj = res.www.assetBundle.mainAsset;
					obj.name = res.tag;
					loadedResources.Add (res.tag, obj); 
					OnResourceLoaded(obj, res.tag);
					break;
				}
			case PMNResourceType.Texture:
				{
					Texture2D tex = res.www.texture;
					tex.name = res.tag;
					loadedResources.Add (res.tag, tex);
					PLDebug.Log ("New ResourceManager looad texture complete = " + tex.name);
					Debug.Log ("Texture " + (tex == null));
					OnResourceLoaded(tex, res.tag);
					break;
				}
			}
			loadingByDemand.Remove(res.tag);
		}
		SaveTexToFile(res.www.texture, resourcesInfo.resources[res.tag].path);
		resourcesInfo.resources[res.tag].place = PMNResourcePlace.Local;
		Debug.Log("PMNewResourceManager: " + res.tag + " downloaded and cached as " + resourcesInfo.resources[res.tag].path);
		RemoveFromCachingQueue(res.tag);
		
		downloadingInProgress = false;
		downloadingResource = null;
		
		DownloadNextResource();

		SerializeInfo();
	}
	
	private void ResourceDownloadFail(PMDownloadedResource res)
	{
		if (loadingByDemand.Contains(res.tag))
		{
			OnFailToLoadResource(res.tag);
			loadingByDemand.Remove(res.tag);
		}
		
		if (numberOfTry[res.tag] > 0)
		{
			res.www.Dispose();
			res.www = null;
			AddToCachingQueue(res.tag, numberOfTry[res.tag] - 1);
		}
		else
		{
			if (cachingQueue.Count > 0)
			{
				cachingQueue.Remove(res.tag);
			}
			numberOfTry.Remove(res.tag);
			Debug.LogWarning("Could not load resource! " + res.www.url);
		}
		
		downloadingInProgress = false;
		downloadingResource = null;
		DownloadNextResource();
	}
	
	private void StartAutomaticCaching()
	{
		StopAutomaticCaching();
		CanTryNextCache();
		InvokeRepeating("CanTryNextCache", 20.0f, 20.0f);
		frameCounter = 1;
	}
	
	private void StopAutomaticCaching()
	{
		CancelInvoke();
		downloadingInProgress = false;
	}
	
	private void CanTryNextCache()
	{
		downloadingInProgress = false;
	}
	
	private void DownloadNextResource()
	{
		if (cachingQueue.Count == 0)
		{
			return;
		}
		
		int pos = 0;
		string tag;
		bool needToBeDeleted;
		while (pos < cachingQueue.Count)
		{
			tag = cachingQueue[pos];
			needToBeDeleted = false;
			if (resourcesInfo.resources.ContainsKey(tag))
			{
				switch (resourcesInfo.resources[tag].place)
				{
				case PMNResourcePlace.Local: needToBeDeleted = true; break;
				case PMNResourcePlace.Unity: needToBeDeleted = true; break;
				case PMNResourcePlace.Internet:
					{
						if (downloadingInProgress == true)
						{
							pos = cachingQueue.Count;
						}
						else
						{
							if (numberOfTry.ContainsKey(tag))
							{
								downloadingInProgress = true;
								downloadingResource = tag;
								PLDebug.Log ("DOWN URL = " + resourcesInfo.resources[tag].url);
								PMServerCommunicator.main.DownloadResource(resourcesInfo.resources[tag].url, tag, resourcesInfo.resources[tag].type, ResourceDownloadComplete, ResourceDownloadFail);
							}
							else
							{
								needToBeDeleted = true;
							}
						}
						
						break;
					}
				}
			}
			else
			{
				needToBeDeleted = true;
			}
			if (needToBeDeleted == true)
			{
				numberOfTry.Remove(tag);
				cachingQueue.RemoveAt(pos);
			}
			else
			{
				++pos;
			}
		}
	}
	#endregion
	
	#region Caching queue
	private void RemoveFromCachingQueue(string tag)
	{
		if (cachingQueue.Contains(tag) == true)
		{
			cachingQueue.Remove(tag);
		}
		if (numberOfTry.ContainsKey(tag) == true)
		{
			numberOfTry.Remove(tag);
		}
	}
	
	private void MoveToStartOfCachingQueue(string tag)
	{
		if (cachingQueue.Contains(tag) == false)
		{
			Debug.LogWarning("Caching serialized: " + tag + " is not included in cachingQueue");
			return;
		}
		cachingQueue.Remove(tag);
		cachingQueue.Insert(0, tag);
	}
	
	private void AddToCachingQueue(string tag)
	{
		if (cachingQueue.Contains(tag) == false)
		{
			cachingQueue.Add(tag);
		}
		numberOfTry[tag] = 1;
	}
	
	private void AddToCachingQueue(string tag, int tryCount)
	{
		if (cachingQueue.Contains(tag) == false)
		{
			cachingQueue.Add(tag);
		}
		numberOfTry[tag] = tryCount;
	}
	#endregion
	
	#region Serialization
	private void SaveTexToFile(Texture2D tex, string fileName)
	{
		if (System.IO.Directory.Exists(resourcesPath) == false)
		{
			System.IO.Directory.CreateDirectory(resourcesPath);
		}
		byte[] data = tex.EncodeToPNG();
		try
		{
			File.WriteAllBytes(Path.Combine(resourcesPath, fileName), data);
		}
		catch (System.Exception e)
		{
			Debug.LogWarning(e.ToString());
		}
	}
	
	void SerializeInfo()
	{
		PMSerializer.SaveToPrefs("resourcesInfo", resourcesInfo);
	}
	
	private void DeserializeInfo()
	{
		PMResources.PMResourcesInfo olderInfo = PMSerializer.LoadFromLocalPlayerPrefs("resources Info") as PMResources.PMResourcesInfo;
		PMResources.PMResourcesInfo savedInfo = PMSerializer.LoadFromLocalPlayerPrefs("resourcesInfo") as PMResources.PMResourcesInfo;
		if (olderInfo != null || savedInfo != null)
		{
			if (savedInfo != null)
			{
				resourcesInfo = savedInfo; 
			}
			else
			{
				resourcesInfo = olderInfo; 
			}
		}
	}
	#endregion
	
	#region Unity methods
	/// <summary>
	/// The resources known from the last run are read back from the prefs; their files are in the
	/// persistent data's PMResources folder.
	/// </summary>
	void Awake()
	{
		instance = this;
		resourcesPath = Path.Combine(Application.persistentDataPath, "PMResources");
		resourcesInfo = new PMResources.PMResourcesInfo();
		resourcesInfo.resources = new Dictionary<string, PMResources.PMResource>();
		cachingQueue = new List<string>();
		numberOfTry = new Dictionary<string, int>();
		loadedResources = new Dictionary<string, Object>();
		loadingByDemand = new HashSet<string>();
		DeserializeInfo();
		StartAutomaticCaching();
	}

	void Update()
	{
		++ frameCounter;
		if (frameCounter % 100 == 0)
		{
			DownloadNextResource();
		}
	}
	#endregion
}
