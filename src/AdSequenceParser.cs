/// <summary>
/// Turns a sequence from the config into the "provider,variant;" form AdSequenceReader reads.
/// </summary>
public class AdSequenceParser
{
    public string ParseSequence(string sequence)
    {
        return sequence;
    }
}
