/// <summary>
/// A provider of the platform's utilities (popups, prompts), which a platform manager keeps among
/// its utility providers.
/// </summary>
public interface IUtilityProvider
{
}
