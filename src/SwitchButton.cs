using System;
using UnityEngine;

/// <summary>
/// A two-state button: each press flips its state.
/// </summary>
public class SwitchButton : Button
{
    // The state the switch starts with, set in the inspector.
    public bool state = true;

    /// <summary>
    /// StateChange is raised only when the state really changes.
    /// </summary>
    public event Action<bool, SwitchButton> StateChange;

    public bool State
    {
        get { return state; }
        set
        {
            if (state == value)
                return;
            state = value;
            if (StateChange != null)
                StateChange(state, this);
        }
    }

    protected override void OnPressed()
    {
        State = !State;
        base.OnPressed();
    }
}
