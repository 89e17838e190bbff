/*
 * Base classes that tie UI controls to commands. ButtonCommand hooks HandlePressed to a button's
 * Pressed event, DelayButtonCommand hooks PostDelay, SwitchButtonCommand hooks StateChange, and
 * StateControlCommand hooks a StateControll on its own object, each in Awake. The pref subclasses
 * apply a state through SetValue and store it in PlayerPrefs under the enum key's name. The switch
 * versions restore the stored state in Awake and apply it again once, at a level load before Start
 * or at Start.
 */
using UnityEngine;

public class ButtonCommand : MonoBehaviour
{
    public Button button;
    /// <summary>
    /// Subclasses that override Awake call base.Awake first, or the button's event never reaches
    /// the handler.
    /// </summary>
    protected virtual void Awake()
    {
        button.Pressed += HandlePressed;
    }
    protected virtual void HandlePressed(Button button)
    {
    }
}

public class CaptionedSwitchButtonCommand : SwitchButtonCommand
{
    public LocalizedString[] stateCaption;
    public exSpriteFont fonts;

    private void Start()
    {
        try
        {
            // Shows the caption for the button's state at start, before any change is raised.
            HandleButtonStateChange(button.State, button);
        }
        catch { }
    }

    #region SwitchButtonCommand
    protected override void HandleButtonStateChange(bool state, SwitchButton button)
    {
        // Caption 0 is the on text and caption 1 the off text; the state is read from the button,
        // not from the argument.
        if (button.State) fonts.text = stateCaption[0].Value;
        else fonts.text = stateCaption[1].Value;
    }
    #endregion
}

public class DelayButtonCommand : MonoBehaviour
{
    public DelayButton button;
    protected virtual void Awake()
    {
        button.PostDelay += HandlePostDelay;
    }
    protected virtual void HandlePostDelay()
    {
    }
}

public class FloatPrefSwitchButtonCommand : SwitchButtonCommand
{
    public PrefNames pref;

    #region MonoBehaviour
    protected override void Awake()
    {
        base.Awake();
        // The saved state comes back first.
        if (PlayerPrefs.HasKey(pref.ToString()))
            button.State = PlayerPrefs.GetFloat(pref.ToString()) == 1;
        // Applies and re-saves the state, so a first run with no stored key writes the button's
        // default.
        HandleButtonStateChange(button.State, button);

        LevelEventController.levelLoaded += HandleLevelLoaded;
    }

    /// <summary>
    /// Start reapplies the state and unsubscribes, so a level load is only handled if it comes
    /// before Start.
    /// </summary>
    private void Start()
    {
        HandleLevelLoaded();
    }

    private void HandleLevelLoaded()
    {
        HandleButtonStateChange(button.State, button);
        LevelEventController.levelLoaded -= HandleLevelLoaded;
    }
    #endregion
    protected virtual void SetValue(bool val) { }

    #region SwitchButtonCommand
    protected override void HandleButtonStateChange(bool state, SwitchButton button)
    {
        // Unity's == reports a destroyed component as null; nothing removes this handler from the
        // button's event, so a destroyed command can still be called and returns here.
        if (this == null)
            return;

        SetValue(state);

        // Stored as 1 or 0 so Awake's == 1 test reads it back; Save writes the prefs at once.
        PlayerPrefs.SetFloat(pref.ToString(), state ? 1 : 0);
        PlayerPrefs.Save();
    }
    #endregion
}

public class PrefStateControlCommand : StateControlCommand
{
    public PrefNamesInt pref;

    #region MonoBehaviour
    protected override void Awake()
    {
        base.Awake();
        // Applies and stores the control's current state as both arguments; the stored value is
        // not read back here.
        HandleControllStateChange(controll.State, controll.State);

        LevelEventController.levelLoaded += HandleLevelLoaded;
    }

    private void HandleLevelLoaded()
    {
        HandleControllStateChange(controll.State, controll.State);
        LevelEventController.levelLoaded -= HandleLevelLoaded;
    }
    #endregion
    protected virtual void SetValue(int val) { }

    #region SwitchButtonCommand
    protected override void HandleControllStateChange(int state, int lastState)
    {
        if (this == null)
            return;

        SetValue(state);

        // The int state is stored as it is under the pref's name.
        PlayerPrefs.SetInt(pref.ToString(), state);
        PlayerPrefs.Save();
    }
    #endregion
}

public class PrefSwitchButtonCommand : SwitchButtonCommand
{
    public PrefNamesInt pref;

    #region MonoBehaviour
    protected override void Awake()
    {
        base.Awake();
        // Same restore as the float version, but the state is stored as an int 1 or 0.
        if (PlayerPrefs.HasKey(pref.ToString()))
            button.State = PlayerPrefs.GetInt(pref.ToString()) == 1;
        HandleButtonStateChange(button.State, button);

        LevelEventController.levelLoaded += HandleLevelLoaded;
    }

    private void Start()
    {
        HandleLevelLoaded();
    }

    private void HandleLevelLoaded()
    {
        HandleButtonStateChange(button.State, button);
        LevelEventController.levelLoaded -= HandleLevelLoaded;
    }
    #endregion
    protected virtual void SetValue(bool val) { }

    #region SwitchButtonCommand
    protected override void HandleButtonStateChange(bool state, SwitchButton button)
    {
        if (this == null)
            return;


        SetValue(state);

        PlayerPrefs.SetInt(pref.ToString(), state ? 1 : 0);
        PlayerPrefs.Save();
    }
    #endregion
}

public class StateControlCommand : MonoBehaviour
{
    protected StateControll controll;

    protected virtual void Awake()
    {
        // The StateControll must sit on the same GameObject for GetComponent to find it.
        controll = GetComponent<StateControll>();
        controll.StateChange += HandleControllStateChange;
    }

    protected virtual void HandleControllStateChange(int state, int lastState)
    {
    }
}


public class SwitchButtonCommand : MonoBehaviour
{
    public SwitchButton button;
    protected virtual void Awake()
    {
        button.StateChange += HandleButtonStateChange;
    }
    protected virtual void HandleButtonStateChange(bool state, SwitchButton button)
    {
    }
}
