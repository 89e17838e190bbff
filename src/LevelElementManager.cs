using UnityEngine;
using System.Collections.Generic;
using System.Xml.Serialization;
using Settings;

/// <summary>
/// Singleton that keeps a list of registered level elements.
/// </summary>
public class LevelElementManager
{
	public void RegisterClient(LevelElement element)
	{}
	
	public void RemoveClient(LevelElement element)
	{}
	
	List<LevelElement> elements;
	
	static LevelElementManager instance;
	
	public void ClearElements()
	{}
	
	private LevelElementManager()
	{}
	
	/// <summary>
	/// The parameter hides the elements field of the same name.
	/// </summary>
	private void DestroyElements(List<LevelElement> elements)
	{}
}
