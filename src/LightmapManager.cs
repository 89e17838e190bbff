using System;
using System.Xml.Serialization;
using UnityEngine;

public class LightmapManager
{
	[Serializable]
	public class SceneryLightmapData
	{
		public int lightmapCount;

		public LightmapsMode lightmapMode;

		public ColorSpace colorSpace;
		public SerializableDictionary<string, LightmapRendererData[][]> rendererData;
	}

	/// <summary>
	/// Serializable version of RendererInfo (used in Lightmap, Lightmap2)
	/// </summary>
	[Serializable]
	public class LightmapRendererData
	{
		/// <summary>
		/// The parameterless constructor lets serializers such as XmlSerializer create instances
		/// before filling their fields.
		/// </summary>
		public LightmapRendererData ()
		{
		}

		//we want to convert Vector4 to array of floats for serialization, and then convert float array back to Vector4; rendere to store all information required to restore progress
		public LightmapRendererData (int lightmapIndex, Vector4 lightmapTilingOffset)
		{
		}

		public LightmapRendererData (Renderer renderer)
		{
		}

		public int LightmapIndex
		{
			set { lightmapIndex = value; }
		}

		public Vector4 LightmapTilingOffset
		{
			set
			{
				// Stored in x, y, z, w order. For Renderer.lightmapScaleOffset, x and y are the
				// scale and z and w the offset; for example, (1,1,0,0) is stored as [1,1,0,0].
				lightmapTilingOffset = new float[] { value.x,
					value.y,
					value.z,
					value.w };
			}
		}

		float[] lightmapTilingOffset;
		int lightmapIndex;
	}

	public event Action LightmapsLoaded;
	readonly string resourcesPath;
	readonly string sceneryLightmapResourceFolder;
	readonly string sceneryLightmapDataResourceFolder;
	readonly string sceneryLightmapDataResourceFilenameAppendix;
	readonly string dataFileExtension;
	static LightmapManager instance;

	private LightmapManager ()
	{
	}

	public void LoadSceneryLightmaps (string sceneryName, MonoBehaviour coroutineHost)
	{
		
	}

	public void LoadSceneryLightmaps (string sceneryName)
	{
	}

	public void LoadLightmapTextures (SceneryLightmapData sceneryLightmapData, string sceneryName)
	{
	}

	private void SetLightmapData (LightmapRendererData[] renderersData, NestedLevelElement element)
	{
	}

	void OnLightmapsLoaded ()
	{
		// The null check avoids throwing when nothing is listening.
		if (LightmapsLoaded != null)
			LightmapsLoaded ();
	}
}
