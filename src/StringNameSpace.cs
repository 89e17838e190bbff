/// <summary>
/// Shared strings of the messages the managers publish.
/// </summary>
public static class StringNameSpace
{
	/// <summary>
	/// Formatting the formatter below with "ready" gives "DEBUG_LOG: ready", so this tag, the colon
	/// and a space open every such message.
	/// </summary>
	public const string debug_log = "DEBUG_LOG";
	/// <summary>
	/// Being constants, these two let debug_log_formatter be a constant as well; changing either
	/// one changes the text of every formatted debug message.
	/// </summary>
	public const string colon = ":";
	// A debug message: debug_log, the colon and the text.
	public const string debug_log_formatter = debug_log + colon + " {0}";
	/// <summary>
	/// Scenes.ObstaclePrefab gives every obstacle it builds, barriers included, this tag.
	/// </summary>
	public const string obstacle_tag = "Obstacle";
	// The buttons of the purchase popups, in the player's language; the positive one confirms.
	public static string popup_yes { get { return new LocalizedString("popup_yes").Value; } }
	/// <summary>
	/// These are properties, not constants: each read makes a new LocalizedString and returns its
	/// Value, so no text is kept here between reads.
	/// </summary>
	public static string popup_no { get { return new LocalizedString("popup_no").Value; } }
	public static string popup_ok { get { return new LocalizedString("popup_ok").Value; } }
	/// <summary>
	/// Returns popup_yes, so the positive button always shows the same text as the yes button.
	/// </summary>
	public static string popup_positive_event { get { return popup_yes; } }
	// The keys the statistics are kept under in the plugin manager's key store.
	public const string statistics_mapKey_carDistance = "statistics.carDistance";
	/// <summary>
	/// Each statistic has a pair: the map key is "statistics." followed by the value key, as with
	/// "statistics.carDistance" and "carDistance"; a new statistic needs both, spelled to match.
	/// </summary>
	public const string statistics_valueKey_carDistance = "carDistance";
	public const string statistics_mapKey_carDistanceClean = "statistics.carDistanceClean";
	public const string statistics_valueKey_carDistanceClean = "carDistanceClean";
	public const string statistics_mapKey_carDistanceReverse = "statistics.carDistanceReverse";
	public const string statistics_valueKey_carDistanceReverse = "carDistanceReverse";
	public const string statistics_mapKey_collisions = "statistics.collisions";
	public const string statistics_valueKey_collisions = "collisions";
	public const string statistics_mapKey_gameFinishedCount = "statistics.gameFinishedCount";
	public const string statistics_valueKey_gameFinishedCount = "gameFinishedCount";
	public const string statistics_mapKey_lastConsecutiveHits = "statistics.lastConsecutiveHits";
	public const string statistics_valueKey_lastConsecutiveHits = "lastConsecutiveHits";
	public const string statistics_mapKey_levels3Stars = "statistics.levels3Stars";
	public const string statistics_valueKey_levels3Stars = "levels3Stars";
	public const string statistics_mapKey_levelsFailsCount = "statistics.levelsFailsCount";
	public const string statistics_valueKey_levelsFailsCount = "levelsFailsCount";
	public const string statistics_mapKey_levelsGolden = "statistics.levelsGolden";
	public const string statistics_valueKey_levelsGolden = "levelsGolden";
	public const string statistics_mapKey_levelsMin1Stars = "statistics.levelsMin1Stars";
	public const string statistics_valueKey_levelsMin1Stars = "levelsMin1Stars";
	/// <summary>
	/// The four keys from here differ only in the digit, 0 to 3: count 2 gives
	/// "statistics.levelsStarCount2Runs" and "levelsStarCount2Runs".
	/// </summary>
	public const string statistics_mapKey_levelsStarCount0Runs = "statistics.levelsStarCount0Runs";
	public const string statistics_valueKey_levelsStarCount0Runs = "levelsStarCount0Runs";
	public const string statistics_mapKey_levelsStarCount1Runs = "statistics.levelsStarCount1Runs";
	public const string statistics_valueKey_levelsStarCount1Runs = "levelsStarCount1Runs";
	public const string statistics_mapKey_levelsStarCount2Runs = "statistics.levelsStarCount2Runs";
	public const string statistics_valueKey_levelsStarCount2Runs = "levelsStarCount2Runs";
	public const string statistics_mapKey_levelsStarCount3Runs = "statistics.levelsStarCount3Runs";
	public const string statistics_valueKey_levelsStarCount3Runs = "levelsStarCount3Runs";
	public const string statistics_mapKey_maxConsecutiveHits = "statistics.maxConsecutiveHits";
	public const string statistics_valueKey_maxConsecutiveHits = "maxConsecutiveHits";
	public const string statistics_mapKey_runs2Stars = "statistics.runs2Stars";
	public const string statistics_valueKey_runs2Stars = "runs2Stars";
	public const string statistics_mapKey_runs3Stars = "statistics.runs3Stars";
	public const string statistics_valueKey_runs3Stars = "runs3Stars";
	/// <summary>
	/// Unlike the pairs above, the star count has a map key alone, with no value key beside it.
	/// </summary>
	public const string statistics_starCount_key = "statistics.starCount";
	/// <summary>
	/// This key lacks the "statistics." prefix that every key above carries.
	/// </summary>
	public const string key_stars_in_mode = "stars_in_mode";
}
