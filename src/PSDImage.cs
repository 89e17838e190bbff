using UnityEngine;

public class PSDImage
{
    private LayerInfo[] layers;

    private PSDHeader header;

    private string fileName;

    private void FillMemory(byte[] data, byte v)
    {
        for (int i = 0; i < data.Length; i++)
        {
            data[i] = v;
        }
    }

    /// <summary>
    /// Layers with no setting of that name keep their skip flag. Duplicate names all follow the
    /// first match.
    /// </summary>
    public void SelectLayers(PSDLayerImportSettings layersToImport)
    {
        if (layers != null)
        {
            for (int i = 0; i < layers.Length; i++)
            {
                LayerInfo layer = layers[i];

                if (layersToImport[layer.layer_name] != null)
                {
                    layer.skipLayer = !layersToImport[layer.layer_name].import;
                }
            }
        }
    }
}
