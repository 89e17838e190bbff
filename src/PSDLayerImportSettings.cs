/*
 * A list of per-layer import settings looked up by layer name with a linear scan. The getter
 * returns the first match, or null when none exists.
 */
using System.Collections.Generic;

public class PSDLayerImportSettings : ToolsSettings
{
    public List<PSDLayerSettings> layers = new List<PSDLayerSettings>();

    public PSDLayerSettings this[string name]
    {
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
        // Replaces the first setting of that name, or adds one when none exists.
        set
        {
            // The setter does not rename value, so a value whose own name differs from the key is
            // found later under its own name.
            for (int i = 0; i < layers.Count; i++)
            {
                if (layers[i].name == name)
                {
                    layers[i] = value;
                    return;
                }
            }

            layers.Add(value);
        }
    }
}
