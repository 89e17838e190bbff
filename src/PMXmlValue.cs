using UnityEngine;
using System.Xml;

/// <summary>
/// One named setting from the remote XML. Parse fills it from the node with the same name.
/// </summary>
public abstract class PMXmlValue
{
	#region Methods
	public abstract void Parse(XmlNode node);
	public abstract override string ToString();
	#endregion
	
	protected PMXmlValueType type;
}

public partial class StandardXmlValue : PMXmlValue
{
	#region Methods
	/// <summary>
	/// A null node leaves the previous value in place, so a missing key keeps its default.
	/// </summary>
	public override void Parse(XmlNode node)
	{
		if (node != null)
		{
			value = node.InnerText;
		}
	}
	#endregion
	
	public StandardXmlValue(string value)
	{
		this.value = value;
	}
	
	private string value;
}
