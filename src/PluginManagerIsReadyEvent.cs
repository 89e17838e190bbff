/// <summary>
/// Raised on the EventManager when the plugin manager has read its configuration.
/// </summary>
public class PluginManagerIsReadyEvent
{
}
