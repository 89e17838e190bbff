/*
 * On press, opens the url field through Application.OpenURL.
 */
using UnityEngine;

public class OpenURLCommand : ButtonCommand
{
    public string url;

    #region ButtonCommand

    protected override void HandlePressed(Button button)
    {
        Application.OpenURL(url);
    }
    #endregion
}
