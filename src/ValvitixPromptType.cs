/// <summary>
/// What a prompt shows, and what its buttons do.
/// </summary>
public enum ValvitixPromptType
{
    TEXT_ONLY_TWO_BUTTONS,
    TEXT_IMAGE_TWO_BUTTONS
}

public enum ValvitixPromptButtonType
{
    NAP_DIALOG_OKNO,
    SPECIFIC_DIALOG
}
