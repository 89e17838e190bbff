/// <summary>
/// Value pair for a channel: a short type and an unsigned 64-bit size.
/// </summary>
public struct ChannelInfo
{
    public short type;
    public ulong size;
}
