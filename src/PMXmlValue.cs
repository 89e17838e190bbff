using UnityEngine;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Xml;

/// <summary>
/// One named setting from the remote XML. Parse fills it from the node with the same name.
/// </summary>
public class PMXmlValue
{
	#region Methods
	/// <summary>
	/// A node with a type attribute (int, float, bool, list, map) or with child elements is read as
	/// that type; any other node is read as its text.
	/// </summary>
	public virtual void Parse(XmlNode node)
	{
		data = Encoding.UTF8.GetBytes(node.OuterXml);
		XmlAttribute typeAttribute = node.Attributes == null ? null : node.Attributes["type"];
		string typeName = typeAttribute == null ? "" : typeAttribute.Value;
		List<XmlNode> children = new List<XmlNode>();
		foreach (XmlNode child in node.ChildNodes)
			if (child.NodeType == XmlNodeType.Element) children.Add(child);

		if (typeName == "list")
		{
			List<PMXmlValue> list = new List<PMXmlValue>();
			foreach (XmlNode child in children)
				list.Add(PMXmlValue.From(child));
			value = list;
			valueType = XmlValueType.List;
		}
		else if (typeName == "map" || children.Count > 0)
		{
			Dictionary<string, PMXmlValue> map = new Dictionary<string, PMXmlValue>();
			foreach (XmlNode child in children)
				map[child.Name] = PMXmlValue.From(child);
			value = map;
			valueType = XmlValueType.Map;
		}
		else if (typeName == "int")
		{
			value = int.Parse(node.InnerText, CultureInfo.InvariantCulture);
			valueType = XmlValueType.Int;
		}
		else if (typeName == "float")
		{
			value = float.Parse(node.InnerText, CultureInfo.InvariantCulture);
			valueType = XmlValueType.Float;
		}
		else if (typeName == "bool")
		{
			value = bool.Parse(node.InnerText);
			valueType = XmlValueType.Boolean;
		}
		else
		{
			value = node.InnerText;
			valueType = XmlValueType.String;
		}
	}

	public override string ToString()
	{
		return value == null ? "" : value.ToString();
	}
	#endregion
	
	protected PMXmlValueType type;

	/// <summary>
	/// The setting itself: a string, int, float, bool, Dictionary or List, as valueType tells.
	/// </summary>
	public object value;
	public XmlValueType valueType;
	/// <summary>
	/// The node's own XML, for a setting that is read again as a document of its own.
	/// </summary>
	public byte[] data;

	public PMXmlValue()
	{
	}

	public PMXmlValue(object value, XmlValueType valueType)
	{
		this.value = value;
		this.valueType = valueType;
	}

	public PMXmlValue(Dictionary<string, PMXmlValue> map) : this(map, XmlValueType.Map)
	{
	}

	public static PMXmlValue From(XmlNode node)
	{
		PMXmlValue result = new PMXmlValue();
		result.Parse(node);
		return result;
	}

	public static implicit operator PMXmlValue(string value)
	{
		return new PMXmlValue(value, XmlValueType.String);
	}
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
