public enum PMXmlValueType
{
    /// <summary>
    /// standard is value 0, so an unset type reads as standard.
    /// </summary>
    standard,
    valvitix_prompt,
    sequence,
    more_games,
    other
}
