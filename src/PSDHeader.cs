/*
 * The fixed fields of a PSD file header in file order: a 4-byte signature, version, 6 reserved
 * bytes, channel count, height before width, bits per channel and color mode. The two arrays are
 * created at their fixed sizes.
 */
using System;

internal class PSDHeader
{
    public byte[] signature = new byte[4];
    public UInt16 version;
    public byte[] reserved = new byte[6];
    public UInt16 channels;
    public UInt32 height;
    public UInt32 width;
    public UInt16 bpp;
    public UInt16 mode;
}
