/*
 * Keeps the list of live level elements, which register themselves on Awake and leave on
 * OnDestroy, and can destroy them all at once.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml.Serialization;
using Settings;

public class LevelElementManager
{
	public void RegisterClient(LevelElement element)
	{
		elements.Add(element);
	}
	
	public void RemoveClient(LevelElement element)
	{
		elements.Remove(element);
	}
	
	List<LevelElement> elements;
	
	static LevelElementManager instance;

	public static LevelElementManager Instance
	{
		get
		{
			if (instance == null)
				instance = new LevelElementManager();
			return instance;
		}
	}
	
	/// <summary>
	/// Destroys every registered element.
	/// </summary>
	public void ClearElements()
	{
		// Destroys from a copy, then empties the list at once. Unity destroys objects at the end
		// of the frame, so the elements' later RemoveClient calls find nothing. The null check
		// skips elements already destroyed.
		DestroyElements(new List<LevelElement>(elements));
		elements.Clear();
	}
	
	private LevelElementManager()
	{
		elements = new List<LevelElement>();
	}
	
	private void DestroyElements(List<LevelElement> elements)
	{
		foreach (LevelElement element in elements)
			if (element != null)
				Object.Destroy(element.gameObject);
	}
}
