/*
 * Opens a PSD file and reads its header and then its layer records through PSDReader. The using
 * block closes the stream once both reads are done. Layers exposes the records, and SelectLayers
 * marks which of them to skip according to the import settings.
 */
using System.IO;
using UnityEngine;

public class PSDImage
{
    private LayerInfo[] layers;

    private PSDHeader header;

    private string fileName;

    /// <summary>
    /// Reads the file's header and layer records.
    /// </summary>
    public PSDImage(string _fileName)
    {
        fileName = _fileName;

        // File.OpenRead throws for a missing or unreadable file, so the constructor fails before
        // any field but fileName is set.
        using (PSDReader reader = new PSDReader(File.OpenRead(fileName)))
        {
            header = reader.ReadHeader();
            layers = reader.ReadLayers();
        }

        string[] names = new string[layers.Length];
        for (int i = 0; i < layers.Length; i++)
        {
            names[i] = layers[i].layer_name;
        }
        Debug.Log("PSDImage: " + Path.GetFileName(fileName) + " " + header.width + "x" + header.height + ", layers " + string.Join(", ", names));
    }

    public LayerInfo[] Layers
    {
        get { return layers; }
    }

    /// <summary>
    /// Writes v into every byte of data; an empty array is left as it is.
    /// </summary>
    private void FillMemory(byte[] data, byte v)
    {
        for (int i = 0; i < data.Length; i++)
        {
            data[i] = v;
        }
    }

    public void SelectLayers(PSDLayerImportSettings layersToImport)
    {
        if (layers != null)
        {
            for (int i = 0; i < layers.Length; i++)
            {
                LayerInfo layer = layers[i];

                // A layer with no setting of its name keeps its current skipLayer. Layers that
                // share a name share the first matching setting.
                if (layersToImport[layer.layer_name] != null)
                {
                    layer.skipLayer = !layersToImport[layer.layer_name].import;
                    Debug.Log("PSDImage: layer " + layer.layer_name + (layer.skipLayer ? " skipped" : " imported"));
                }
            }
        }
    }
}
