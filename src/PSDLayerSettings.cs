/*
 * Per-layer import options that Unity can serialize. A new setting has import, alpha and
 * updatePosition all on; the parameterless constructor names it "None".
 */
using System;

[Serializable]
public class PSDLayerSettings
{
    public string name;

    public bool import;
    public bool alpha;
    public bool updatePosition;

    public PSDLayerSettings()
        : this("None")
    {
    }

    public PSDLayerSettings(string _name)
    {
        name = _name;
        import = true;
        alpha = true;
        updatePosition = true;
    }
}
