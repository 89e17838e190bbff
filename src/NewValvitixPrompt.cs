/*
 * Routes button identifiers from a displayed prompt to the matching handler, and raises events so
 * that listeners can block all touches while a prompt is up and allow them again once it is
 * answered. ClickPrompt chooses a path from the current prompt's type: image prompts pass the
 * button to popupWithImg and then re-enable touches. ClickValvitixPrompt disables touches on
 * "loaded" before showing the prompt, and on OK or cancel re-enables them before handing off to
 * the native or the specific handler. Initialize stores the prompt definitions and then builds the
 * current-prompt dictionary.
 */
using UnityEngine;
using System.Collections.Generic;

public partial class NewValvitixPrompt : MonoBehaviour
{
    /// <summary>
    /// Prompt definitions keyed by string; null until Initialize stores them.
    /// </summary>
    Dictionary<string, ValvitixPromptXmlValue> newPrompts = null;
    /// <summary>
    /// Prompt now being answered; both click paths read its type or buttonType, so it must be set
    /// before any click arrives.
    /// </summary>
    SinglePrompt actualPrompt = null;

    string[] ValvitixPromptButtons;
    IPopupWithImg popupWithImg;

    int napSemafor = 0;
    int sapSemafor = 0;

    #region Events

    public event AdAction DisableAllTouchesEvent;
    /// <summary>
    /// The null check means raising the event with no subscribers does nothing instead of throwing.
    /// </summary>
    private void OnDisableAllTouches()
    {
        if (DisableAllTouchesEvent != null)
        {
            DisableAllTouchesEvent();
        }
    }

    public event AdAction EnableAllTouchesEvent;
    private void OnEnableAllTouches()
    {
        if (EnableAllTouchesEvent != null)
        {
            EnableAllTouchesEvent();
        }
    }

    public event AdAction BackFromBackgroundEvent;
    private void OnBackFromBackground()
    {
        if (BackFromBackgroundEvent != null)
        {
            BackFromBackgroundEvent();
        }
    }

    #endregion

    #region Funcs

    /// <summary>
    /// Only TEXT_IMAGE_TWO_BUTTONS is forwarded; for TEXT_ONLY_TWO_BUTTONS or any other type this
    /// method takes no action.
    /// </summary>
    private void ClickPrompt(string button)
    {
        switch (this.actualPrompt.type)
        {
            case ValvitixPromptType.TEXT_ONLY_TWO_BUTTONS:
                break;
            case ValvitixPromptType.TEXT_IMAGE_TWO_BUTTONS:
                ClickValvitixPromptWithIcon(button);
                break;
        }
    }

    private void ClickValvitixPromptWithIcon(string button)
    {
        // Identifiers other than "button1Ok" and "button2Cancel" fall through, and touches stay as
        // they were.
        switch (button)
        {
            case "button1Ok":
                this.popupWithImg.ClickButton1();
                OnEnableAllTouches();
                break;
            case "button2Cancel":
                this.popupWithImg.ClickButton2();
                OnEnableAllTouches();
                break;
        }
    }

    private void ClickValvitixPrompt(string button)
    {
        switch (button)
        {
            // Touches are re-enabled before the handler runs; NAP_DIALOG_OKNO goes to the native
            // handler, any other button type to the specific one.
            case "button1Ok":
                OnEnableAllTouches();
                if (actualPrompt.buttonType == ValvitixPromptButtonType.NAP_DIALOG_OKNO)
                {
                    this.ProceedNativeDialogButtonOk();
                }
                else
                {
                    this.ProceedSpecificDialogButtonOk();
                }
                break;
            case "button2Cancel":
                OnEnableAllTouches();
                if (actualPrompt.buttonType == ValvitixPromptButtonType.NAP_DIALOG_OKNO)
                {
                    this.ProceedNativeDialogButtonCancel();
                }
                else
                {
                    this.ProceedSpecificDialogButtonCancel();
                }
                break;
            // Touches are blocked before the prompt appears; the matching enable comes when OK or
            // cancel is clicked.
            case "loaded":
                {
                    OnDisableAllTouches();
                    this.ShowExistingPrompt();
                    break;
                }
        }
    }
    #endregion

    public void Initialize(Transform parent, Dictionary<string, ValvitixPromptXmlValue> newPrompts)
    {
        // The dictionary is stored first so that it is in place when
        // InitializeActualPromptDictionary runs.
        this.newPrompts = newPrompts;
        this.InitializeActualPromptDictionary();
    }
}
