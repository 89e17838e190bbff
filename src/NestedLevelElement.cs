using UnityEngine;
using System.Collections;

[ExecuteInEditMode]
public class NestedLevelElement: SerializableTransform
{

	public string parentObjectTag;

    /**
     Classes below required to assign correct device class for this element.
     Used in prefabs to assign proper device class.
     **/

    public Performance.DevicePerformanceClass minimalDevicePerformance;

    #region Editor

    [HideInInspector]
    public string elementPath;

	#endregion


    [HideInInspector]
    public int index;

    public NestedLevelElementSerializable ElementSerializable
	{
		// Reads from the serializable: TransformValue's setter places this object as
		// value.transformValue says. The other fields are overwritten, and the Hashtable is shared
		// by reference, not copied.
		set
		{
			TransformValue = value.transformValue;
			minimalDevicePerformance = value.minimalDevicePerformance;
			index = value.index;
			elementParameters = value.elementParameters;
		}
	}

    public Renderer[] renderers;

    protected Hashtable elementParameters = new Hashtable();


    /// <summary>
    /// An element that needs a faster device than this one is removed.
    /// </summary>
    void Start()
    {
        if (Performance.PerformanceSettings.devicePerformanceType < minimalDevicePerformance)
        {
            Debug.Log("NestedLevelElement: " + name + " removed, it needs a " + minimalDevicePerformance + " device");
            Destroy(gameObject);
        }
    }

    protected virtual void ElementParametersSaving()
    { }

    protected virtual void ElementParametersLoaded()
    { }
}
