using UnityEngine;

/// <summary>
/// The prompt's button actions; they belong to the prompts job.
/// </summary>
public partial class NewValvitixPrompt
{
    private void InitializeActualPromptDictionary()
    {
    }

    private void ShowExistingPrompt()
    {
    }

    private void ProceedNativeDialogButtonOk()
    {
    }

    private void ProceedNativeDialogButtonCancel()
    {
    }

    private void ProceedSpecificDialogButtonOk()
    {
    }

    private void ProceedSpecificDialogButtonCancel()
    {
    }
}
