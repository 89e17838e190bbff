/*
 * Plays the edge animation when the switch button turns on and hides it when it turns off;
 * subclasses can override Enable and Disable to change either.
 */
using UnityEngine;


public class ToggleEdgeAnimationCommand : SwitchButtonCommand
{
    public ScreenEdgeAnimation edgeAnimation;

    #region SwitchButtonCommand
    protected override void HandleButtonStateChange(bool state, SwitchButton button)
    {
        if (button.State == true) Enable();
        else Disable();
    }

    protected virtual void Enable()
    {
        edgeAnimation.Play();
    }

    protected virtual void Disable()
    {
        edgeAnimation.Hide();
    }
    #endregion
}
