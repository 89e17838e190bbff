/*
 * When GameManager reports the level loaded, puts one copy of the stretchable area at this
 * object's position, making it on first use and then only moving it. The other helpers clone an
 * outline as a tagged child with rescaled parts, and make textured outline tiles.
 */
using UnityEngine;
using System;
using Settings;

public class VehiclePlacement : MonoBehaviour
{
	[HideInInspector]
	public GameObject pointerArrow;
	public GameObject outlineTile;
	public GameObject pointer;
	
	public WaypointVisual stretchableArea;
	private WaypointVisual stretchableAreaInstance;
	
	private float defaultOutlineWidth;
	private float trailerCabSpacing;

	/// <summary>
	/// 1 for Forward -1 for backward
	/// </summary>
	private int axisForward = -1;
	/// <summary>
	/// 1 for left -1 for right
	/// </summary>
	private int axisSideways = 1;
	
	void Awake()
	{
		
		GameManager.Instance.LevelLoaded += HandleLevelLoaded;
	}
	
	void OnDestroy()
	{
		GameManager.Instance.LevelLoaded -= HandleLevelLoaded;
	}
	
	void HandleLevelLoaded()
	{
		SetupPlacement();
	}
	
	void HandleWaypointVisited (Waypoint waypoint)
	{
		if(stretchableAreaInstance != null)
		{
			SetupPlacement();
		}
	}
	
	/// <summary>
	/// Puts the placement's area, where it has one, on the placement.
	/// </summary>
	void SetupPlacement()
	{
		// A placement with no area set does nothing.
		if(stretchableArea == null)
		{
			return;
		}
		if(stretchableAreaInstance == null)
		{
			stretchableAreaInstance = (Instantiate(stretchableArea.gameObject) as GameObject).GetComponent<WaypointVisual>();
		}
		stretchableAreaInstance.Position = transform.position;
	}
	
	void CreatePlacementTrigger(GameObject outlineObject, Bounds outlineBounds, string outlineTag)
	{
		GameObject outline = Instantiate(outlineObject) as GameObject;
		outline.name = "VehiclePlacement_Area";
		outline.tag = outlineTag;
		outline.transform.position = transform.position;
		outline.transform.parent = transform;

		for (int i = 0; i < outline.transform.childCount; i++)
		{
    		// Children of a Placement_Vehicle outline get x scale 1, all others 5, and y is always
    		// 1 while z is kept.
    		outline.transform.GetChild(i).localScale = new Vector3(
				outlineTag.Equals("Placement_Vehicle") ? 1 : 5, 1, outline.transform.GetChild(i).localScale.z);
			
			if(outlineTag.Equals("Placement_Vehicle"))
			{
				// For vehicle outlines, children also move to local y 0 and z 0, keeping only
				// their x.
				outline.transform.GetChild(i).transform.localPosition =
					new Vector3(outline.transform.GetChild(i).localPosition.x, 0f, 0);
			}
		}
	}
	
	void CreateOutlineTile(Vector3 position, float width, float heigth, Transform outlineParent, string name)
	{
		GameObject outlineObj = Instantiate(outlineTile) as GameObject;
		outlineObj.name = name;
		outlineObj.transform.parent = outlineParent;
		outlineObj.transform.localPosition = position;
		// The shared material's render queue changes for every object using that material.
		outlineObj.renderer.sharedMaterial.renderQueue = 2001;
		// Unlike the shared material above, material gives this tile its own copy, so the tiling
		// stays per tile: width 1.5 and height 3 give (3, 6).
		outlineObj.renderer.material.mainTextureScale = new Vector2(width * 2, heigth * 2);
		// Needs a renderer on this placement object to take its colour from.
		outlineObj.renderer.sharedMaterial.color = renderer.sharedMaterial.color;
	}
	
	void MoveArrow(Vector3 startingPos, float boxSize)
	{}
	
}
