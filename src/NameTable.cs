/*
 * A single global map from Name hash to text, created on first use. Register overwrites any
 * earlier text for the same hash, and GetName returns null for a hash that was never registered.
 */
using System.Collections.Generic;

public class NameTable
{
    private static NameTable instance = null;

    private Dictionary<int, string> nameTable;

    public static NameTable Instance()
    {
        if (instance == null)
        {
            instance = new NameTable();
            // The map is built along with the instance, so Register and GetName never see it null.
            instance.nameTable = new Dictionary<int, string>();
        }
        return instance;
    }

    public void Register(Name name, string text)
    {
        nameTable[name.hash] = text;
    }

    public string GetName(Name name)
    {
        string text;
        if (nameTable.TryGetValue(name.hash, out text))
        {
            return text;
        }
        return null;
    }
}
