using System;
using UnityEngine;

/// <summary>
/// A button that acts a delay after it is pressed.
/// </summary>
public class DelayButton : Button
{
    public float delay = 0.5f;

    public event Action PostDelay;

    protected override void OnPressed()
    {
        base.OnPressed();
        Invoke("OnPostDelay", delay);
    }

    private void OnPostDelay()
    {
        if (PostDelay != null)
            PostDelay();
    }
}
