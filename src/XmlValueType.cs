/// <summary>
/// The data type a PMXmlValue holds; PMXmlValueType names the kind of setting instead.
/// </summary>
public enum XmlValueType
{
    String,
    Int,
    Float,
    Boolean,
    Map,
    List
}
