using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The prompt's popups: the actual prompt shown in the platform's icon or picture popup, and what
/// its buttons do (OK opens the app's store page, Cancel or No reminds later).
/// </summary>
public partial class NewValvitixPrompt
{
    /// <summary>
    /// The platform's app-icon popup, which shows the text prompts; popupWithImg shows the ones
    /// with an image.
    /// </summary>
    IPopupWithIcon popupWithIcon;

    /// <summary>
    /// The popups the platform put beside this prompt get the apps of all prompts (appid=icon)
    /// and answer here.
    /// </summary>
    private void InitializeActualPromptDictionary()
    {
        List<string> apps = new List<string>();
        foreach (ValvitixPromptXmlValue prompts in newPrompts.Values)
        {
            foreach (SinglePrompt prompt in prompts.Carousel)
            {
                apps.Add(prompt.AppId + "=" + prompt.Icon);
            }
        }
        popupWithIcon = GetComponentInChildren<IPopupWithIcon>();
        popupWithIcon.Initialize(transform, apps.ToArray());
        popupWithIcon.ClickButtonEvent += OnPopupClick;
        popupWithImg = GetComponentInChildren<IPopupWithImg>();
        if (popupWithImg != null)
        {
            popupWithImg.Initialize(transform);
            popupWithImg.ClickButtonEvent += OnPopupClick;
        }
        Debug.Log("NewValvitixPrompt: prompts " + string.Join(", ", new List<string>(newPrompts.Keys).ToArray()));
    }

    /// <summary>
    /// Shows the actual prompt of the variant's carousel when the variant may show (see
    /// ValvitixPromptXmlValue.CanShow) and no prompt is on screen.
    /// </summary>
    public bool ShowPrompt(string variant, bool now)
    {
        ValvitixPromptXmlValue prompts;
        if (napSemafor > 0 || sapSemafor > 0 || !newPrompts.TryGetValue(variant, out prompts) || !prompts.CanShow(now))
        {
            Debug.Log("NewValvitixPrompt: " + variant + " not shown");
            return false;
        }
        this.actualPrompt = prompts.ActualPrompt;
        prompts.PromptDisplayed();
        ClickValvitixPrompt("loaded");
        return true;
    }

    /// <summary>
    /// A text prompt shows in the icon popup, an image prompt in the image popup; the native
    /// dialog's buttons are OK and No.
    /// </summary>
    private void ShowExistingPrompt()
    {
        if (actualPrompt.buttonType == ValvitixPromptButtonType.NAP_DIALOG_OKNO)
        {
            ValvitixPromptButtons = new string[] { "OK", "No" };
            napSemafor++;
        }
        else
        {
            ValvitixPromptButtons = new string[] { "OK", "Cancel" };
            sapSemafor++;
        }
        Debug.Log("NewValvitixPrompt: shows " + actualPrompt.AppId + " \"" + actualPrompt.Title + "\"");
        switch (this.actualPrompt.type)
        {
            case ValvitixPromptType.TEXT_ONLY_TWO_BUTTONS:
                this.popupWithIcon.ShowPopup(actualPrompt.AppId, actualPrompt.Title, actualPrompt.Text, ValvitixPromptButtons);
                break;
            case ValvitixPromptType.TEXT_IMAGE_TWO_BUTTONS:
                this.popupWithImg.ShowPopup(actualPrompt.Icon, actualPrompt.Title, actualPrompt.Text, ValvitixPromptButtons);
                break;
        }
    }

    /// <summary>
    /// The popup answers with the button's caption: the first is OK, the other Cancel.
    /// </summary>
    private void OnPopupClick(string button)
    {
        ClickValvitixPrompt(button == ValvitixPromptButtons[0] ? "button1Ok" : "button2Cancel");
    }

    /// <summary>
    /// OK opens the prompted app's page in the store.
    /// </summary>
    private void ProceedNativeDialogButtonOk()
    {
        napSemafor--;
        Debug.Log("NewValvitixPrompt: OK, the store of " + actualPrompt.AppId);
        PluginManager.DisplayAppInStore(actualPrompt.AppId);
    }

    /// <summary>
    /// Cancel is "remind later": the carousel's next prompt comes at the next showing.
    /// </summary>
    private void ProceedNativeDialogButtonCancel()
    {
        napSemafor--;
        Debug.Log("NewValvitixPrompt: remind later");
    }

    private void ProceedSpecificDialogButtonOk()
    {
        sapSemafor--;
        Debug.Log("NewValvitixPrompt: OK, the store of " + actualPrompt.AppId);
        PluginManager.DisplayAppInStore(actualPrompt.AppId);
    }

    private void ProceedSpecificDialogButtonCancel()
    {
        sapSemafor--;
        Debug.Log("NewValvitixPrompt: remind later");
    }
}
