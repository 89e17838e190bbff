public enum MessageType
{
    start_plugin_manager,
    show_ad = 1,
    show_banner = 2,
    hide_banner = 3,
    show_more_games = 4,
};
