/*
 * Shows stateOn and hides stateOff while the switch button is on, and the reverse while it is off.
 */
using UnityEngine;

public class SwitchObjectCommand : SwitchButtonCommand
{
    public GameObject stateOn;
    public GameObject stateOff;

    #region SwitchButtonCommand
    protected override void HandleButtonStateChange(bool state, SwitchButton button)
    {
        stateOn.SetActive(button.State);
        stateOff.SetActive(!button.State);
    }
    #endregion
}
