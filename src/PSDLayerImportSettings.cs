using System.Collections.Generic;

public class PSDLayerImportSettings : ToolsSettings
{
    public List<PSDLayerSettings> layers = new List<PSDLayerSettings>();

    public PSDLayerSettings this[string name]
    {
        // Linear search for the first exact name match; null when none exists.
        get
        {
            foreach (PSDLayerSettings layer in layers)
            {
                if (layer.name == name)
                {
                    return layer;
                }
            }

            return null;
        }
        set
        {
        }
    }
}
