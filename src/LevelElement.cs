/*
 * A level object placed from saved data. Setting ElementSerializable stores the data, moves the
 * object to its saved transform, then calls the ElementParametersLoaded hook that subclasses
 * override. Each element registers with LevelElementManager on Awake and leaves on OnDestroy.
 * ResetObjectState puts it back in place and re-enables its colliders.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using UnityEngine;

[ExecuteInEditMode()]
public class LevelElement : SerializableTransform
{
	LevelElementSerializable elementSerializable;
	[HideInInspector]
	public string elementPath;
	public string parentTagName;
	
	Collider[] colliders;
	List<AnimationState> animStates;
	
	protected Hashtable elementParameters;
	
	public LevelElementSerializable ElementSerializable
	{
		set
		{
			elementSerializable = value;
			elementParameters = value.elementParameters;
			// The transform is placed before the hook runs, so overrides already see the saved
			// position.
			ResetTransformToDefault();
			ElementParametersLoaded();
		}
	}
	
	protected virtual void Awake()
	{
		GetColliders();
		LevelElementManager.Instance.RegisterClient(this);
	}
	
	protected virtual void OnDestroy()
	{
		LevelElementManager.Instance.RemoveClient(this);
	}

	protected virtual void ElementParametersSaving()
	{}

	protected virtual void ElementParametersLoaded()
	{}

	void GetColliders()
	{
		// Only colliders active at Awake are kept, so SetCollidersState needs Awake to have run
		// first.
		colliders = GetComponentsInChildren<Collider>();
	}

	void GetAnimationStates()
	{}

	void SetInHierarchy()
	{}
	
	public void SetCollidersState(bool state)
	{
		foreach (Collider elementCollider in colliders)
			elementCollider.enabled = state;
	}
	
	/// <summary>
	/// Puts the element back where the level data places it.
	/// </summary>
	public void ResetTransformToDefault()
	{
		// Needs ElementSerializable to have been set before.
		TransformValue = elementSerializable.transformValue;
	}
	
	/// <summary>
	/// Performs reset of all values to default.
	/// </summary>
	public virtual void ResetObjectState()
	{
		ResetTransformToDefault();
		SetCollidersState(true);
	}
}

[Serializable]
public class LevelElementSerializable
{
	public TransformValue transformValue;
	public Hashtable elementParameters;
}
