using System;
using UnityEngine;

/// <summary>
/// A control with several states: each press of the button on its object moves to the next one.
/// </summary>
public class StateControll : MonoBehaviour
{
    public int states = 2;
    public int state;

    public event Action<int, int> StateChange;

    public int State
    {
        get { return state; }
    }

    void Awake()
    {
        Button button = GetComponent<Button>();
        if (button != null)
            button.Pressed += HandleButtonPressed;
    }

    private void HandleButtonPressed(Button button)
    {
        int lastState = state;
        state = (state + 1) % states;
        if (StateChange != null)
            StateChange(state, lastState);
    }
}
