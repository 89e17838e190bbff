/*
 * Plays this object's chosen sound as a one-shot each time a Button found on this object or its
 * parents fires Down; with no such Button it only logs a warning.
 */
using UnityEngine;

public class ButtonSound : ObjectSound
{

    private Button button;

    protected void Awake()
    {
        button = gameObject.GetComponentInSelfOrParents<Button>();
        if (button == null)
        {
            Debug.LogWarning("ButtonSound must be a child of a button.");
            return;
        }

        button.Down += HandleButtonDown;
    }

    private void HandleButtonDown()
    {
        PlaySound(button);
    }

    private void PlaySound(Button button)
    {
        ApplicationManager.Instance.AudioManager.PlayOneShot(sound);
    }
}
