/// <summary>
/// Two kinds of help, speedUp as 0 and pullBack as 1.
/// </summary>
public enum HelpType
{
    speedUp = 0,
    pullBack = 1
}
