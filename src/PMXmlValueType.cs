public enum PMXmlValueType
{
    standard,
    valvitix_prompt,
    sequence,
    more_games,
    other
}
