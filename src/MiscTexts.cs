/// <summary>
/// Shared fixed texts for in-game messages.
/// </summary>
public static class MiscTexts
{
    /// <summary>
    /// Сообщение при выходе в спец. зону
    /// </summary>
    public static readonly string levelEndZoneWarning = "MISSION ENDED. RETURN TO ";

    /// <summary>
    /// Текст уведомлениия, если игрок свернул игру
    /// </summary>
    public static readonly string localNotificationAwayMessage = "Your vehicles are waiting! Come back and finish the mission!";
}
