/*
 * Keeps textures under string tags in two dictionaries, one for standard textures and one for
 * bubble icons, and reports each result through static events. The static methods forward to the
 * single instance, and URL loads run as coroutines on that instance. A texture is stored only in a
 * slot that already exists with a null value. Every texture stored is also added to
 * resourcesFromAssets, and the clear methods check that set before they remove a tag.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PMResourcesManager : MonoBehaviour 
{
	#region Events
	public static event ResourceLoaded PMResorcesLoadedEvent;
	public static event ResourceLoaded FailToLoadUrlPMResourceEvent;
	public static event ResourceLoaded FailToLoadPMResourceEvent;
	#endregion
	
	#region Data members
	Dictionary<string, Texture2D> bubbleIcons = null;
	Dictionary<string, Texture2D> resources = null;
	/// <summary>
	/// Holds every texture this class has stored; clearing one tag removes its non-null entry only
	/// if that texture is found and removed here.
	/// </summary>
	HashSet<Texture2D> resourcesFromAssets = null;
	
	public static PMResourcesManager instance = null;
	#endregion
	
	private void OnResourcesLoaded(PMResourceType type, string tag)
	{
		if (PMResorcesLoadedEvent != null)
		{
			PMResorcesLoadedEvent(type, tag);
		}
	}
	
	private void OnFailToLoadUrlResource(PMResourceType type, string tag)
	{
		if (FailToLoadUrlPMResourceEvent != null)
		{
			FailToLoadUrlPMResourceEvent(type, tag);
		}
	}
	
	private void OnFailToLoadResource(PMResourceType type, string tag)
	{
		if (FailToLoadPMResourceEvent != null)
		{
			FailToLoadPMResourceEvent(type, tag);
		}
	}
		
	#region Assets loadding API
	public static void ClearResource(string tag)
	{
		// Clears the tag from both dictionaries; each clear returns quietly when its dictionary is
		// null or does not hold the tag.
		instance.clearStandardResource(tag);
		instance.clearBubbleResource(tag);
	}
	
	public static void ClearResource(PMResourceType type, string tag)
	{
		switch (type)
		{
		case PMResourceType.StandardTexture: instance.clearStandardResource(tag); break;
		case PMResourceType.BubbleIcon: instance.clearBubbleResource(tag); break;
		// BackgroundTexture has no dictionary in this class, so nothing is cleared for it.
		case PMResourceType.BackgroundTexture: break;
		}
	}

	public static void ClearResources(PMResourceType type)
	{
		switch (type)
		{
		case PMResourceType.StandardTexture: instance.clearStandardResources(); break;
		case PMResourceType.BubbleIcon: instance.clearBubbleResources(); break;
		case PMResourceType.BackgroundTexture: break;
		}
	}

	public static void ClearResources()
	{
		instance.clearResources();
	}
	
	public static void TryLoadResourceFromUrl(string tag, string url)
	{
		// Without a type the load counts as a standard texture; running it as a coroutine on the
		// instance lets the download span frames.
		instance.StartCoroutine(instance.tryLoadResourceFromUrl(PMResourceType.StandardTexture, tag, url));
	}
	
	public static void TryLoadResourceFromUrl(PMResourceType type, string tag, string url)
	{
		instance.StartCoroutine(instance.tryLoadResourceFromUrl(type, tag, url));
	}

	public static void TryLoadResourceFromPath(string tag, string path)
	{
		instance.tryLoadResourceFromPath(PMResourceType.StandardTexture, tag, path);
	}

	public static void TryLoadResourceFromPath(PMResourceType type, string tag, string path)
	{
		instance.tryLoadResourceFromPath(type, tag, path);
	}
	#endregion
	
	#region Resource loadding
	private void clearStandardResource(string tag)
	{
		if (resources == null)
		{
			return;
		}
		
		if (resources.ContainsKey(tag))
		{
			if (resources[tag] == null)
			{
				resources.Remove(tag);
			}
			else
			{
				// A tag whose texture is not in resourcesFromAssets stays in the dictionary.
				if (resourcesFromAssets.Remove(resources[tag]))
				{
					resources.Remove(tag);
				}
			}
		}
	}
	
	private void clearBubbleResource(string tag)
	{
		if (bubbleIcons == null)
		{
			return;
		}
		
		if (bubbleIcons.ContainsKey(tag))
		{
			if (bubbleIcons[tag] != null)
			{
				if (resourcesFromAssets.Remove(bubbleIcons[tag]))
				{
					bubbleIcons.Remove(tag);
				}
			}
		}
	}
	
	private void clearStandardResources()
	{
		// Replaces the dictionary instead of clearing it, so resourcesFromAssets still holds the
		// old textures.
		resources = new Dictionary<string, Texture2D>();
	}
	
	private void clearBubbleResources()
	{
		bubbleIcons = new Dictionary<string, Texture2D>();
	}
	
	private void clearResources()
	{
		bubbleIcons = new Dictionary<string, Texture2D>();
		resources = new Dictionary<string, Texture2D>();
		resourcesFromAssets = new HashSet<Texture2D>();
	}
	
	IEnumerator tryLoadResourceFromUrl(PMResourceType type, string tag, string url)
	{
		WWW res = new WWW(url);

		// The coroutine resumes here only after the download has finished, whether it succeeded or
		// failed.
		yield return res;
		if (res.error == null)
		{
			if (type == PMResourceType.StandardTexture)
			{
				// The tag must have been registered beforehand with a null entry; an unknown tag
				// or one already filled gets no texture and no event. Example: with
				// resources["logo"] = null, a successful download fills the slot and raises
				// PMResorcesLoadedEvent(StandardTexture, "logo").
				if (resources.ContainsKey(tag))
				{
					if (resources[tag] == null)
					{
						Texture2D tex = res.texture;
						tex.name = tag + "standard";
						resources[tag] = tex;
						resourcesFromAssets.Add(tex);
						OnResourcesLoaded(PMResourceType.StandardTexture, tag);
					}
				}
			}
			else if (type == PMResourceType.BubbleIcon)
			{
				if (bubbleIcons.ContainsKey(tag))
				{
					if (bubbleIcons[tag] == null)
					{
						Texture2D tex = res.texture;
						tex.name = tag + "bigIcon";
						bubbleIcons[tag] = tex;
						resourcesFromAssets.Add(tex);
						OnResourcesLoaded(PMResourceType.BubbleIcon, tag);
					}
				}
			}
		}
		else
		{
			// Any download error reports Unknown as the type, not the type that was asked for.
			OnFailToLoadUrlResource(PMResourceType.Unknown, tag);
		}
		// Disposed after the result has been read, on both success and error.
		res.Dispose();
	}
	
	private void tryLoadResourceFromPath(PMResourceType type, string tag, string path)
	{
		Texture2D tex = Resources.Load(path, typeof(Texture2D)) as Texture2D;
		if (tex != null)
		{
			// From a path, both kinds get the "standard" suffix, while bubble icons loaded from a
			// URL get "bigIcon".
			tex.name = tag + "standard";
			if (type == PMResourceType.StandardTexture)
			{
				if (resources.ContainsKey(tag))
				{
					if (resources[tag] == null)
					{
						resources[tag] = tex;
						resourcesFromAssets.Add(tex);
						OnResourcesLoaded(PMResourceType.StandardTexture, tag);
					}
				}
			}
			else if (type == PMResourceType.BubbleIcon)
			{
				if (bubbleIcons.ContainsKey(tag))
				{
					if (bubbleIcons[tag] == null)
					{
						bubbleIcons[tag] = tex;
						resourcesFromAssets.Add(tex);
						OnResourcesLoaded(PMResourceType.BubbleIcon, tag);
					}
				}
			}
		}
		else
		{
			// A missing asset raises FailToLoadPMResourceEvent; the URL-failure event is the download's.
			OnFailToLoadResource(PMResourceType.Unknown, tag);
		}
	}
	#endregion
}
