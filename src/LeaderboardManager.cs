/*
 * Keeps coin totals in Storage and sends scores to the plugin's leaderboards. RegisterScore adds a
 * run's score to two stored totals: one per mode, difficulty and vehicle, and one per vehicle and
 * difficulty suffix. It then reports the score to the leaderboard mapped from the difficulty. The
 * detailed ShowLeaderboard overload subtracts the mode total from the vehicle total and zeroes the
 * mode total before opening the leaderboards.
 */
using UnityEngine;
using System.Collections.Generic;

public class LeaderboardManager{

    /// <summary>
    /// Each listed difficulty maps to its own board; any other difficulty falls back to
    /// leaderboard_Normal in RegisterScore.
    /// </summary>
    private readonly Dictionary<GameDifficulty, LeaderboardName> difficultyLeaderboards = new Dictionary<GameDifficulty, LeaderboardName>()
    {
        {GameDifficulty.Baby, LeaderboardName.leaderboard_Baby },
        {GameDifficulty.Kids, LeaderboardName.leaderboard_Kids },
        {GameDifficulty.Normal, LeaderboardName.leaderboard_Normal },
        {GameDifficulty.Fun, LeaderboardName.leaderboard_Fun },
    };

    public enum LeaderboardName
    {
        leaderboard_Normal,
        leaderboard_Kids,
        leaderboard_Fun,
        leaderboard_Baby
    }

    public class IntConstrains
    {
        public int min;
        public int max;
    }

    private static LeaderboardManager instance;

    public static LeaderboardManager Instance
    {
        get
        {
            if (instance == null)
                instance = new LeaderboardManager();
            return instance;
        }
    }

    public void RegisterScore(GameMode gameMode, GameDifficulty gameDifficulty, VehicleType carType, string levelName, int score)
    {
        // Baby, Fun and Kids add "@" plus the difficulty name to the per-vehicle key, so each
        // keeps a separate vehicle total; Normal and any other difficulty share the unsuffixed
        // key. Example: Van on Kids builds "Van@Kids" followed by the total_coins name.
        string appendMode = (gameDifficulty == GameDifficulty.Baby ||
            gameDifficulty == GameDifficulty.Fun ||
            gameDifficulty == GameDifficulty.Kids) ? "@" + gameDifficulty : "";
        
        int currentModeScore = Storage.GetInt(gameMode, gameDifficulty, carType, PrefNamesInt.collected_coins, 0);
        int currentCarScore = Storage.GetInt(carType + appendMode + PrefNamesInt.total_coins, 0);

        Storage.SetInt(gameMode, gameDifficulty, carType, PrefNamesInt.collected_coins, currentModeScore + score);
        Storage.SetInt(carType + appendMode + PrefNamesInt.total_coins, currentCarScore + score);

        LeaderboardName leaderboard = LeaderboardName.leaderboard_Normal;
        // On a missing key TryGetValue writes the enum's default into the out value; the branch
        // sets leaderboard_Normal explicitly either way.
        if(difficultyLeaderboards.TryGetValue(gameDifficulty, out leaderboard) == false)
        {
            leaderboard = LeaderboardName.leaderboard_Normal;
        }

        PluginManager.ReportScore(score, leaderboard.ToString());
    }

    public void ShowLeaderboard()
    {
        Notifications.Publish(StringNameSpace.debug_log + StringNameSpace.colon + " PluginManager.Instance().ShowLeaderboards();");
        PluginManager.ShowLeaderboards(LeaderboardTimeScope.all);
    }

    public void ShowLeaderboard(GameMode gameMode, GameDifficulty gameDifficulty, VehicleType carType, string levelName)
    {
        string appendMode = (gameDifficulty == GameDifficulty.Baby ||
            gameDifficulty == GameDifficulty.Fun ||
            gameDifficulty == GameDifficulty.Kids) ? "@" + gameDifficulty : "";
        
        int currentModeScore = Storage.GetInt(gameMode, gameDifficulty, carType, PrefNamesInt.collected_coins, 0);
        int currentCarScore = Storage.GetInt(carType + appendMode + PrefNamesInt.total_coins, 0);

        // Subtracts this mode's coins from the vehicle total and zeroes the mode entry, so opening
        // this view removes the mode's coins from both stored totals. Example: mode 30 and vehicle
        // 100 become mode 0 and vehicle 70.
        Storage.SetInt(gameMode, gameDifficulty, carType, PrefNamesInt.collected_coins, 0);
        Storage.SetInt(carType + appendMode + PrefNamesInt.total_coins, currentCarScore - currentModeScore);

        PluginManager.ShowLeaderboards(LeaderboardTimeScope.all);
    }

    public void ShowLeaderboard(string leaderboardID)
    {
        PluginManager.ShowLeaderboard(leaderboardID);
    }
}
