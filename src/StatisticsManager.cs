/*
 * Collects play statistics: distances per car from the vehicle meter, per-level run and collision
 * counts, game totals and a level history. Awake builds empty totals and the known levels from
 * PlayerPrefs, and Start loads saved values through the plugin manager. RegisterCarMeter links the
 * current car and level when a vehicle meter starts, and each finished level updates counters,
 * stores the level list and saves everything through the plugin. Save and load keys carry list
 * indexes, so the level list is stored in the same order that Awake rebuilds it.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using UnityEngine;
using Settings;

public class StatisticsManager : MonoBehaviour
{
	#region Total
    /// <summary>
    /// Running totals for one vehicle type; Update copies its distances from the meter each frame
    /// while that vehicle drives.
    /// </summary>
    [Serializable]
    public class CarStats
    {
        public float distance;
        public float distanceReverse;
        /// <summary>
        /// Distance driven since the meter was registered, computed in Update as the meter's
        /// distance minus its startDistance.
        /// </summary>
        public float distanceClean;

        public VehicleType carType;
    }

    /// <summary>
    /// Counters for one combination of level, difficulty and vehicle; gameMode holds the level's
    /// GameDifficulty.
    /// </summary>
    [Serializable]
    public class LevelStatTotals
    {
		public string levelName;
		public GameDifficulty gameMode;
		public VehicleType vehicleType;
        /// <summary>
        /// Incremented on every obstacle collision in this level.
        /// </summary>
        public int failsCount;
        /// <summary>
        /// Runs finished with 0, 1, 2 and 3-or-more stars, counted in HandleLevelFinished.
        /// </summary>
        public int starCount0Runs;
        public int starCount1Runs;
        public int starCount2Runs;
        public int starCount3Runs;
    }

    /// <summary>
    /// Game-wide totals; only collisions and gamesFinished are serialized, and the rest are
    /// recomputed in SaveStatistics or loaded from the plugin.
    /// </summary>
    [Serializable]
	public class GameStatTotals
	{
		public int collisions;
		public int gamesFinished;

		/// <summary>
		/// Both attributes are needed: NonSerialized hides the field from binary serialization and
		/// XmlIgnore from XmlSerializer.
		/// </summary>
		[NonSerialized, XmlIgnore]
		public int runs3Stars;
		[NonSerialized, XmlIgnore]
		public int runs2Stars;
		[NonSerialized, XmlIgnore]
		public int levels3Stars;
		[NonSerialized, XmlIgnore]
		public int levelsMin1Stars;
		[NonSerialized, XmlIgnore]
		public int levelsGolden;

		[NonSerialized, XmlIgnore]
		public int totalModeScore;
		/// <summary>
		/// Written only by LoadStatistics, from the saved total star count.
		/// </summary>
		[NonSerialized, XmlIgnore]
		public int starCount;
	}

	/// <summary>
	/// The whole set of statistics. The current* fields point into carStats and levelsStats while a
	/// vehicle meter is registered, and are cleared on a level load in game mode.
	/// </summary>
	[Serializable]
	public class Statistics
	{
		public List<CarStats> carStats;

		public GameStatTotals gameStatTotal;

		public List<LevelStatTotals> levelsStats;

		/// <summary>
		/// Counts collisions since the last finished level; HandleLevelFinished moves it to
		/// lastConsecutiveHits and resets it to 0.
		/// </summary>
		[NonSerialized, XmlIgnore]
        public int maxConsecutiveHits;

        [NonSerialized, XmlIgnore]
        public int lastConsecutiveHits;
		
		[NonSerialized, XmlIgnore]
		public LevelStatTotals currentLevelStats;
		
		[NonSerialized, XmlIgnore]
		public CarStats currentCarStats;

        /// <summary>
        /// Capped by maxHistoryCount. With a cap of 0, only the first entry is appended; after it
        /// only the last slot is replaced.
        /// </summary>
        public List<LevelHistoryData> levelHistory;
        /// <summary>
        /// Static, so one cap is shared by every Statistics instance.
        /// </summary>
        public static int maxHistoryCount = 0;
        
        /// <summary>
        /// Score of the last history entry, captured at the start of each add.
        /// </summary>
        private LevelScore previousLevel;

        /// <summary>
        /// Remembers the current last score before changing anything. Below the cap a new entry is
        /// appended; at the cap the last entry is overwritten and the oldest is kept. Example: cap
        /// 3 with [A,B,C], adding D gives [A,B,D]. An empty list takes the score whatever the cap,
        /// as it has no last entry.
        /// </summary>
        public void AddScoreToHistory(LevelHistoryData score)
		{
			int index = levelHistory.Count - 1;
			if(levelHistory.Count > 0)
			{
				previousLevel = levelHistory[index].score;
			}
			
			if(levelHistory.Count < maxHistoryCount || index < 0)
			{
				levelHistory.Add(score);
			}
			else
			{
				levelHistory[index] = score;
            }
        }
    }
	#endregion

    #region history
    /// <summary>
    /// One played level in the history; SaveStatistics sends these to the plugin by position, and
    /// LoadStatistics rebuilds them in the plugin's order.
    /// </summary>
    [Serializable]
    public class LevelHistoryData
    {
        public LevelScore score;
        public string levelName;
		public GameDifficulty mode;
        public VehicleType car;

    }
    #endregion history

	/// <summary>
	/// Meter of the vehicle now driving; set by RegisterCarMeter and cleared on a level load in
	/// game mode.
	/// </summary>
	private VehicleStatsMeter carStatMeter;
    private Statistics statistics;

    private readonly string directoryPath;
    private readonly string fileName;
    private float startTime;
    /// <summary>
    /// Set in Awake, so the StatisticsManager that wakes last becomes Instance.
    /// </summary>
    private static StatisticsManager instance;

    /// <summary>
    /// Raised for each obstacle collision with the Obstacle component of the hit object, which is
    /// null when it has none.
    /// </summary>
    public event Action<Obstacle> CollisionRegistered;
    /// <summary>
    /// Raised after a finished level's counters are updated, before the level list and statistics
    /// are saved.
    /// </summary>
    public event Action LevelStatsRegistered;

    /// <summary>
    /// The levels the statistics keep, one a level, difficulty and vehicle, in the order their
    /// values are saved: "name|difficulty|vehicle;" each.
    /// </summary>
    const string levelsKey = "statistics.levels";

    /// <summary>
    /// Null until a StatisticsManager has woken; VehicleStatsMeter checks this before registering.
    /// </summary>
    public static StatisticsManager Instance
    {
        get { return instance; }
    }

    public Statistics CurrentStatistics
    {
        get { return statistics; }
    }

    /// <summary>
    /// The statistics start empty: a total for each car and for each level kept before, and follow
    /// the levels that load and finish.
    /// </summary>
    private void Awake()
    {
        instance = this;
        statistics = new Statistics();
        statistics.gameStatTotal = new GameStatTotals();
        statistics.levelHistory = new List<LevelHistoryData>();
        statistics.carStats = new List<CarStats>();
        // Three car totals in this order. LoadStatistics and SaveStatistics address them by index
        // 0 to 2, so this order decides which saved values belong to which car.
        foreach (VehicleType car in new[] { VehicleType.Van, VehicleType.Sports_Car, VehicleType.Delivery_Van })
            statistics.carStats.Add(new CarStats { carType = car });
        statistics.levelsStats = new List<LevelStatTotals>();
        // The trailing ';' leaves an empty entry that RemoveEmptyEntries drops, and the enums are
        // read as ints. Example: "Park|0|2;" gives one level named Park with difficulty 0 and
        // vehicle 2. An entry with fewer than three parts, or a part that is not a number, throws
        // here.
        foreach (string level in PlayerPrefs.GetString(levelsKey).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
        {
            string[] parts = level.Split('|');
            statistics.levelsStats.Add(new LevelStatTotals { levelName = parts[0], gameMode = (GameDifficulty)int.Parse(parts[1]), vehicleType = (VehicleType)int.Parse(parts[2]) });
        }
        LevelEventController.levelLoaded += HandleLevelLoaded;
        LevelEventController.GameFinished += HandleLevelFinished;
    }

    /// <summary>
    /// Resets the time scale and records the start time; the saved statistics come from the plugin
    /// manager, which has started by now.
    /// </summary>
    private void Start()
    {
        Time.timeScale = 1.0f;
        startTime = Time.time;
        LoadStatistics();
    }

    private void Update()
    {
        // Runs only between RegisterCarMeter and the next level load. The meter's distance already
        // starts from the car's saved total, so it is copied, not added.
        if (carStatMeter != null && statistics.currentCarStats != null)
        {
            statistics.currentCarStats.distance = carStatMeter.distance;
            statistics.currentCarStats.distanceReverse = carStatMeter.distanceReverse;
            statistics.currentCarStats.distanceClean = carStatMeter.distance - carStatMeter.startDistance;
        }
    }

    /// <summary>
    /// The meter of the loaded vehicle: its distances go on from the car's totals, its hits count,
    /// and the totals of this level, difficulty and vehicle are the current ones.
    /// </summary>
    public void RegisterCarMeter(VehicleStatsMeter statMeter)
    {
        this.carStatMeter = statMeter;
        VehicleType vehicle = GameSettings.Instance.loadedLevelSettings.VehicleType;
        // The loaded vehicle must be one of the three car types created in Awake, or Find returns
        // null.
        statistics.currentCarStats = statistics.carStats.Find(car => car.carType == vehicle);
        string levelName = GameManager.Instance.CurrentLevelSettings.levelName;
        GameDifficulty difficulty = GameManager.Instance.CurrentLevelSettings.gameDifficulty;
        // A new combination of level, difficulty and vehicle gets a fresh totals entry appended at
        // the end, so existing entries keep their save indexes.
        statistics.currentLevelStats = statistics.levelsStats.Find(level => level.levelName == levelName && level.gameMode == difficulty && level.vehicleType == vehicle);
        if (statistics.currentLevelStats == null)
        {
            statistics.currentLevelStats = new LevelStatTotals { levelName = levelName, gameMode = difficulty, vehicleType = vehicle };
            statistics.levelsStats.Add(statistics.currentLevelStats);
        }
        // Seeding both the start and current values from the car total makes distanceClean begin
        // at 0 while distance continues from the total.
        statMeter.startDistance = statMeter.distance = statistics.currentCarStats.distance;
        statMeter.startDistanceReverse = statMeter.distanceReverse = statistics.currentCarStats.distanceReverse;
        statMeter.ObstacleCollision += HandleCarStatMeterObstacleCollision;
    }

    /// <summary>
    /// Recomputes the derived totals and writes everything to the plugin: car distances and level
    /// counters by list index, game totals, streaks, history items, the mode score and the summed
    /// star count.
    /// </summary>
    public void SaveStatistics()
    {
        //Save to plugin
        statistics.gameStatTotal.runs3Stars = 0;
        statistics.gameStatTotal.runs2Stars = 0;
        statistics.gameStatTotal.levels3Stars = 0;
        statistics.gameStatTotal.levelsMin1Stars = 0;
        statistics.gameStatTotal.levelsGolden = 0;
        statistics.gameStatTotal.totalModeScore = 0;
        
        // Car values are keyed by list index after an "_", for example the car distance map key
        // followed by "_0" for the first car.
        for (int i = 0; i < statistics.carStats.Count; ++i)
        {
            PluginManager.Instance().SaveDouble(StringNameSpace.statistics_mapKey_carDistance + "_" + i, (double)statistics.carStats[i].distance, StringNameSpace.statistics_valueKey_carDistance);
            PluginManager.Instance().SaveDouble(StringNameSpace.statistics_mapKey_carDistanceReverse + "_" + i, (double)statistics.carStats[i].distanceReverse, StringNameSpace.statistics_valueKey_carDistanceReverse);
            PluginManager.Instance().SaveDouble(StringNameSpace.statistics_mapKey_carDistanceClean + "_" + i, (double)statistics.carStats[i].distanceClean, StringNameSpace.statistics_valueKey_carDistanceClean);
        }

        for (int i = 0; i < statistics.levelsStats.Count; ++i)
        {
            PluginManager.Instance().SaveInt(StringNameSpace.statistics_mapKey_levelsFailsCount + "_" + i, statistics.levelsStats[i].failsCount, StringNameSpace.statistics_valueKey_levelsFailsCount);
            PluginManager.Instance().SaveInt(StringNameSpace.statistics_mapKey_levelsStarCount0Runs + "_" + i, statistics.levelsStats[i].starCount0Runs, StringNameSpace.statistics_valueKey_levelsStarCount0Runs);
            PluginManager.Instance().SaveInt(StringNameSpace.statistics_mapKey_levelsStarCount1Runs + "_" + i, statistics.levelsStats[i].starCount1Runs, StringNameSpace.statistics_valueKey_levelsStarCount1Runs);
            PluginManager.Instance().SaveInt(StringNameSpace.statistics_mapKey_levelsStarCount2Runs + "_" + i, statistics.levelsStats[i].starCount2Runs, StringNameSpace.statistics_valueKey_levelsStarCount2Runs);
            PluginManager.Instance().SaveInt(StringNameSpace.statistics_mapKey_levelsStarCount3Runs + "_" + i, statistics.levelsStats[i].starCount3Runs, StringNameSpace.statistics_valueKey_levelsStarCount3Runs);

            // The 0-star run count feeds the 2- and 3-star totals: 1 adds one 2-star run, 2 adds
            // two, and a count n of 3 or more adds two 2-star runs and n-2 3-star runs. Example:
            // starCount0Runs 5 adds 2 to runs2Stars and 3 to runs3Stars.
            switch (statistics.levelsStats[i].starCount0Runs)
            {
                case 0:
                    break;
                case 1:
                    statistics.gameStatTotal.runs2Stars++;
                    break;
                case 2:
                    statistics.gameStatTotal.runs2Stars += 2;
                    break;
                default:
                    statistics.gameStatTotal.runs3Stars += statistics.levelsStats[i].starCount0Runs - 2;
                    statistics.gameStatTotal.runs2Stars += 2;
                    break;
            }

            // The level's own 2- and 3-star run counts are added next; 1-star runs enter no total.
            statistics.gameStatTotal.runs2Stars += statistics.levelsStats[i].starCount2Runs;
            statistics.gameStatTotal.runs3Stars += statistics.levelsStats[i].starCount3Runs;
        }

        // Needs currentCarStats, so a car must be registered when this runs; the key is the
        // lowercased vehicle name, such as "sports_car".
        string carTypeKey = statistics.currentCarStats.carType.ToString().ToLower();

        PluginManager.Instance().updateGlobalLeaderboardMax("collision @" + carTypeKey, statistics.gameStatTotal.collisions);
        PluginManager.Instance().updateGlobalLeaderboardMax("games_finished @" + carTypeKey, statistics.gameStatTotal.gamesFinished);

		// Walks the first n history entries, n being the count stored under the golden scores key,
		// so the history must hold at least n entries.
		for (int i = 0, n = Storage.GetInt(ScoreEvaluator.goldenScoresKey); i < n; ++i)
		{
            int starCount = statistics.levelHistory[i].score.StarCount;
            
			// Any star counts toward levelsMin1Stars and levelsGolden, and more than one star also
			// counts toward levels3Stars. Each such entry adds a fixed amount by difficulty:
			// Normal 5000, Kids 100, Baby 50, Fun 10000, any other 0. Example: two 2-star entries,
			// one Normal and one Kids, give levels3Stars 2 and totalModeScore 5100.
			if (0 < starCount)      
			{
				if (starCount > 1)
                {
					++statistics.gameStatTotal.levels3Stars;
				}
                ++statistics.gameStatTotal.levelsMin1Stars;
				++statistics.gameStatTotal.levelsGolden;

                switch (statistics.levelHistory[i].mode)
                {
                    case GameDifficulty.Normal:
                        statistics.gameStatTotal.totalModeScore += 5000;
                        break;
                    case GameDifficulty.Kids:
                        statistics.gameStatTotal.totalModeScore += 100;
                        break;
                    case GameDifficulty.Baby:
                        statistics.gameStatTotal.totalModeScore += 50;
                        break;
					case GameDifficulty.Fun:
						statistics.gameStatTotal.totalModeScore += 10000;
						break;
                    default:
                        break;
                }
			}
		}

        // Written after the recomputation above, so the plugin receives the values derived in this
        // save.
        PluginManager.Instance().SaveInt(StringNameSpace.statistics_mapKey_collisions, statistics.gameStatTotal.collisions, StringNameSpace.statistics_valueKey_collisions);
        PluginManager.Instance().SaveInt(StringNameSpace.statistics_mapKey_gameFinishedCount, statistics.gameStatTotal.gamesFinished, StringNameSpace.statistics_valueKey_gameFinishedCount);
        PluginManager.Instance().SaveInt(StringNameSpace.statistics_mapKey_levels3Stars, statistics.gameStatTotal.levels3Stars, StringNameSpace.statistics_valueKey_levels3Stars);
        PluginManager.Instance().SaveInt(StringNameSpace.statistics_mapKey_levelsMin1Stars, statistics.gameStatTotal.levelsMin1Stars, StringNameSpace.statistics_valueKey_levelsMin1Stars);
        PluginManager.Instance().SaveInt(StringNameSpace.statistics_mapKey_levelsGolden, statistics.gameStatTotal.levelsGolden, StringNameSpace.statistics_valueKey_levelsGolden);
        PluginManager.Instance().SaveInt(StringNameSpace.statistics_mapKey_runs3Stars, statistics.gameStatTotal.runs3Stars, StringNameSpace.statistics_valueKey_runs3Stars);
        PluginManager.Instance().SaveInt(StringNameSpace.statistics_mapKey_runs2Stars, statistics.gameStatTotal.runs2Stars, StringNameSpace.statistics_valueKey_runs2Stars);

        PluginManager.Instance().SaveInt(StringNameSpace.statistics_mapKey_maxConsecutiveHits, statistics.maxConsecutiveHits, StringNameSpace.statistics_valueKey_maxConsecutiveHits);
        PluginManager.Instance().SaveInt(StringNameSpace.statistics_mapKey_lastConsecutiveHits, statistics.lastConsecutiveHits, StringNameSpace.statistics_valueKey_lastConsecutiveHits);
        
        // History items are saved by position; LoadStatistics reads them back in the same order.
        for (int i = 0; i < statistics.levelHistory.Count; ++i)
        {
            PluginManager.Instance().SaveHistoryItem(i, statistics.levelHistory[i].levelName, (int)statistics.levelHistory[i].mode,
                (int)statistics.levelHistory[i].car, statistics.levelHistory[i].score.finalScore, statistics.levelHistory[i].score.isGold,
                statistics.levelHistory[i].score.isHighscore, statistics.levelHistory[i].score.isFirst);
        }
        
        PluginManager.Instance().SaveInt(StringNameSpace.key_stars_in_mode, statistics.gameStatTotal.totalModeScore);

        int totalStarCount = 0;
        // The loop header does the summing and the body is empty. Example: history star counts 3,
        // 0 and 2 give 5.
        for (int i = 0, n = statistics.levelHistory.Count; i < n; totalStarCount += statistics.levelHistory[i].score.StarCount, ++i);
        
        PluginManager.Instance().SaveInt(StringNameSpace.statistics_starCount_key, totalStarCount);
    }

    /// <summary>
    /// Overwrites in-memory statistics with the plugin's values. A value is taken only when the
    /// plugin reports it present; otherwise the value set in Awake stays.
    /// </summary>
    public void LoadStatistics()
    {
        double dValue;
        // Reads the three cars by index and stops at the first index without a saved distance;
        // reverse and clean distances are optional and stay 0 when missing.
        for (int i = 0; i < 3; ++i)
        {
            if (PluginManager.Instance().LoadDouble(StringNameSpace.statistics_mapKey_carDistance + "_" + i, StringNameSpace.statistics_valueKey_carDistance, out dValue))
            {
                StatisticsManager.CarStats tempCarStat = new StatisticsManager.CarStats();
                tempCarStat.distance = (float)dValue;

                if (PluginManager.Instance().LoadDouble(StringNameSpace.statistics_mapKey_carDistanceReverse + "_" + i, StringNameSpace.statistics_valueKey_carDistanceReverse, out dValue))
                {
                    tempCarStat.distanceReverse = (float)dValue;
                }
                if (PluginManager.Instance().LoadDouble(StringNameSpace.statistics_mapKey_carDistanceClean + "_" + i, StringNameSpace.statistics_valueKey_carDistanceClean, out dValue))
                {
                    tempCarStat.distanceClean = (float)dValue;
                }
                statistics.carStats[i].distance = tempCarStat.distance;
                statistics.carStats[i].distanceReverse = tempCarStat.distanceReverse;
                statistics.carStats[i].distanceClean = tempCarStat.distanceClean;
            }
            else
            {
                break;
            }
        }

        int iValue;
        // A missing fail count at index i stops the loop, so later levels keep their zero
        // counters; the star counts of each level are optional.
        for (int i = 0; i < statistics.levelsStats.Count; ++i)
        {
            if (PluginManager.Instance().LoadInt(StringNameSpace.statistics_mapKey_levelsFailsCount + "_" + i, StringNameSpace.statistics_valueKey_levelsFailsCount, out iValue))
            {
                statistics.levelsStats[i].failsCount = iValue;
            }
            else
            {
                break;
            }

            if (PluginManager.Instance().LoadInt(StringNameSpace.statistics_mapKey_levelsStarCount0Runs + "_" + i, StringNameSpace.statistics_valueKey_levelsStarCount0Runs, out iValue))
            {
                statistics.levelsStats[i].starCount0Runs = iValue;
            }
            if (PluginManager.Instance().LoadInt(StringNameSpace.statistics_mapKey_levelsStarCount1Runs + "_" + i, StringNameSpace.statistics_valueKey_levelsStarCount1Runs, out iValue))
            {
                statistics.levelsStats[i].starCount1Runs = iValue;
            }
            if (PluginManager.Instance().LoadInt(StringNameSpace.statistics_mapKey_levelsStarCount2Runs + "_" + i, StringNameSpace.statistics_valueKey_levelsStarCount2Runs, out iValue))
            {
                statistics.levelsStats[i].starCount2Runs = iValue;
            }
            if (PluginManager.Instance().LoadInt(StringNameSpace.statistics_mapKey_levelsStarCount3Runs + "_" + i, StringNameSpace.statistics_valueKey_levelsStarCount3Runs, out iValue))
            {
                statistics.levelsStats[i].starCount3Runs = iValue;
            }
        }

        if (PluginManager.Instance().LoadInt(StringNameSpace.statistics_mapKey_collisions, StringNameSpace.statistics_valueKey_collisions, out iValue))
        {
            statistics.gameStatTotal.collisions = iValue;
        }

        if (PluginManager.Instance().LoadInt(StringNameSpace.statistics_mapKey_gameFinishedCount, StringNameSpace.statistics_valueKey_gameFinishedCount, out iValue))
        {
            statistics.gameStatTotal.gamesFinished = iValue;
        }

        if (PluginManager.Instance().LoadInt(StringNameSpace.statistics_mapKey_levels3Stars, StringNameSpace.statistics_valueKey_levels3Stars, out iValue))
        {
            statistics.gameStatTotal.levels3Stars = iValue;
        }
        if (PluginManager.Instance().LoadInt(StringNameSpace.statistics_mapKey_levelsMin1Stars, StringNameSpace.statistics_valueKey_levelsMin1Stars, out iValue))
        {
            statistics.gameStatTotal.levelsMin1Stars = iValue;
        }
        if (PluginManager.Instance().LoadInt(StringNameSpace.statistics_mapKey_levelsGolden, StringNameSpace.statistics_valueKey_levelsGolden, out iValue))
        {
            statistics.gameStatTotal.levelsGolden = iValue;
        }
        if (PluginManager.Instance().LoadInt(StringNameSpace.statistics_mapKey_runs3Stars, StringNameSpace.statistics_valueKey_runs3Stars, out iValue))
        {
            statistics.gameStatTotal.runs3Stars = iValue;
        }
        if (PluginManager.Instance().LoadInt(StringNameSpace.statistics_mapKey_runs2Stars, StringNameSpace.statistics_valueKey_runs2Stars, out iValue))
        {
            statistics.gameStatTotal.runs2Stars = iValue;
        }

        if (PluginManager.Instance().LoadInt(StringNameSpace.statistics_mapKey_maxConsecutiveHits, StringNameSpace.statistics_valueKey_maxConsecutiveHits, out iValue))
        {
            statistics.maxConsecutiveHits = iValue;
        }
        if (PluginManager.Instance().LoadInt(StringNameSpace.statistics_mapKey_lastConsecutiveHits, StringNameSpace.statistics_valueKey_lastConsecutiveHits, out iValue))
        {
            statistics.lastConsecutiveHits = iValue;
        }

        // The history is rebuilt from the plugin, which is asked for its first item with first set
        // to true and for each later one with false, until it reports none.
        statistics.levelHistory.Clear();

        bool first = true;
        while (true)
        {
            string levelName;
            int difficulty, car, finalScore, gold, highscore, firstRun;

            if (PluginManager.Instance().LoadHistoryItem(first, out levelName, out difficulty, out car, out finalScore, out gold, out highscore, out firstRun))
            {
                LevelHistoryData historyItem = new LevelHistoryData();
                historyItem.levelName = levelName;
                historyItem.mode = (GameDifficulty)difficulty;
                historyItem.car = (VehicleType)car;
                historyItem.score = new LevelScore();
                historyItem.score.finalScore = finalScore;
                // isGold is true only when the stored value equals WinState.Win.
                historyItem.score.isGold = (WinState)gold == WinState.Win;
                // Any nonzero value reads as true.
                historyItem.score.isHighscore = highscore == 0 ? false : true;
                historyItem.score.isFirst = firstRun == 0 ? false : true;
                statistics.levelHistory.Add(historyItem);
            }
            else
                break;

            first = false;
        }

        // The mode score and the star count are read without a value key, matching how
        // SaveStatistics writes them.
        if (PluginManager.Instance().LoadInt(StringNameSpace.key_stars_in_mode, out iValue))
        {
            statistics.gameStatTotal.totalModeScore = iValue;
        }

        if (PluginManager.Instance().LoadInt(StringNameSpace.statistics_starCount_key, out iValue))
        {
            statistics.gameStatTotal.starCount = iValue;
        }
    }

    private void HandleCarStatMeterObstacleCollision(Collision collision)
    {
        // Each obstacle hit raises the level's failsCount, the current streak and the game
        // collision total; RegisterCarMeter must have set currentLevelStats first.
        ++statistics.currentLevelStats.failsCount;
		++statistics.maxConsecutiveHits;
		++statistics.gameStatTotal.collisions;
        OnCollisionRegistered(collision.gameObject.GetComponent<Obstacle>());
    }

    private void HandleLevelLoaded()
    {
        // The links are cleared only when the runner is in game mode; the next RegisterCarMeter
        // sets them again.
        if (Runner.Instance.IsGameMode == true)
        {
            carStatMeter = null;
            statistics.currentCarStats = null;
            statistics.currentLevelStats = null;
        }
    }

    /// <summary>
    /// The streak is moved to lastConsecutiveHits and reset before saving, so the saved value
    /// belongs to this level. A run of a vehicle without a meter (an airplane) is not counted.
    /// </summary>
    private void HandleLevelFinished()
    {
        if (statistics.currentLevelStats == null)
            return;
        ++statistics.gameStatTotal.gamesFinished;
		statistics.lastConsecutiveHits = statistics.maxConsecutiveHits;
		statistics.maxConsecutiveHits = 0;
        // Star counts of 3 or more all go to starCount3Runs.
        switch (GameManager.Instance.Score.StarCount)
        {
            case 0: ++statistics.currentLevelStats.starCount0Runs; break;
            case 1: ++statistics.currentLevelStats.starCount1Runs; break;
            case 2: ++statistics.currentLevelStats.starCount2Runs; break;
            default: ++statistics.currentLevelStats.starCount3Runs; break;
        }
        Debug.Log("StatisticsManager: games finished " + statistics.gameStatTotal.gamesFinished + ", collisions " + statistics.gameStatTotal.collisions +
            ", " + statistics.currentCarStats.carType + " distance " + statistics.currentCarStats.distance.ToString("F0") + " m, " +
            statistics.currentLevelStats.levelName + " runs by stars " + statistics.currentLevelStats.starCount0Runs + "/" + statistics.currentLevelStats.starCount1Runs +
            "/" + statistics.currentLevelStats.starCount2Runs + "/" + statistics.currentLevelStats.starCount3Runs);
        OnLevelStatsRegistered();
        // Rewrites the whole level list in list order, so the indexes SaveStatistics uses match
        // the order Awake reads back at the next launch.
        string levels = "";
        foreach (LevelStatTotals level in statistics.levelsStats)
            levels += level.levelName + "|" + (int)level.gameMode + "|" + (int)level.vehicleType + ";";
        PlayerPrefs.SetString(levelsKey, levels);
        // Saving comes last, so the saved totals include this run.
        SaveStatistics();
    }

    void OnCollisionRegistered(Obstacle obstacle)
    {
        if (CollisionRegistered != null)
        {
            CollisionRegistered(obstacle);
        }
    }

    void OnLevelStatsRegistered()
    {
        if (LevelStatsRegistered != null)
        {
            LevelStatsRegistered();
        }
    }
}
