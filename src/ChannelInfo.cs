/// <summary>
/// Plain value struct; copies are independent.
/// </summary>
public struct ChannelInfo
{
    public short type;
    public ulong size;
}
