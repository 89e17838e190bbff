using System.Collections.Generic;

/// <summary>
/// Store-side ids that the config fills in for the current store.
/// </summary>
public class InappStore
{
    private Dictionary<string, string> avocarrotIds = new Dictionary<string, string>();

    public object AvocarrotId()
    {
        return avocarrotIds;
    }
}
