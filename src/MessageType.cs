public enum MessageType
{
    /// <summary>
    /// start_plugin_manager gets 0 implicitly; the rest are numbered 1 to 4 explicitly.
    /// </summary>
    start_plugin_manager,
    show_ad = 1,
    show_banner = 2,
    hide_banner = 3,
    show_more_games = 4,
};
