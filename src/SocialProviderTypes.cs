/// <summary>
/// The providers behind the social screens' unlock progress indicator.
/// </summary>
public enum SocialProviderTypes
{
    TapJoy
}
