/// <summary>
/// Pushes valueOn, or zero when off, as the audio priority for the pref key.
/// </summary>
public class AudioSwitchButtonCommand : FloatPrefSwitchButtonCommand
{
    public float valueOn;

    #region SwitchButtonCommand
    protected override void SetValue(bool val)
    {
        float force = 0;

        if (val)
        {
            force = valueOn;

        }
        else
        {
            force = 0;
        }

        AudioManager.Instance.SetPrority(pref.ToString(), force);
    }
    #endregion
}
