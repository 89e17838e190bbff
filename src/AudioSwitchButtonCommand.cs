/// <summary>
/// Pushes valueOn, or zero when off, as the volume for the pref key.
/// </summary>
public class AudioSwitchButtonCommand : FloatPrefSwitchButtonCommand
{
    public float valueOn;

    #region SwitchButtonCommand
    protected override void SetValue(bool val)
    {
        float volume = 0;

        if (val)
        {
            volume = valueOn;

        }
        else
        {
            volume = 0;
        }

        AudioManager.Instance.SetVolume(pref.ToString(), volume);
    }
    #endregion
}
