/*
 * Plain data for one scenery element: its index, transform, minimal device class and parameters,
 * read into a NestedLevelElement.
 */
using System;
using System.Collections;

[Serializable]
public class NestedLevelElementSerializable
{
	public int index;
	public TransformValue transformValue;
	public Performance.DevicePerformanceClass minimalDevicePerformance;
	public Hashtable elementParameters = new Hashtable();
}
