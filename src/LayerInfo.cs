/*
 * Holds one layer record read from a PSD file: its position, size, name, blend and mask data,
 * channel info and pixel bytes. PSDImage.SelectLayers sets skipLayer from the import settings, and
 * a new record starts with skipLayer false.
 */
using System;

public class LayerInfo
{
    private int index;

    public int x;
    public int y;

    public string layer_name;
    public byte[] blendkey;
    public byte[] blendsignature;

    public int width;
    public int height;

    public UInt32 extra_data;
    public UInt32 layer_mask_data;
    public UInt32 layer_blending_ranges_data;

    public UInt16 channels;

    public ChannelInfo[] channel_info;

    public byte opacity;
    public byte clipping;
    public byte flags;
    public byte filler;

    public byte[] pixelData;

    public bool skipLayer;

    public LayerInfo(int _index)
    {
        index = _index;
    }
}
