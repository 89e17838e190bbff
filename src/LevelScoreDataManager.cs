/*
 * Caches level score records per mode and difficulty, each entry a list indexed by level with one
 * record per vehicle type, and writes them as XML files under the persistent data path. Unlocking
 * sets records to Completed in the cache and then saves. Saving flattens the cached list for one
 * mode and difficulty into one list of records per vehicle before serializing.
 */
using UnityEngine;
using System.IO;
using System.Xml.Serialization;
using System.Collections.Generic;

public partial class LevelScoreDataManager
{
    /// <summary>
    /// Cache key: one list of level records for each pair of game mode and difficulty.
    /// </summary>
    public struct ScoreCacheKey
    {
        public GameMode gameMode;
        public GameDifficulty gameDifficulty;

        public ScoreCacheKey(GameMode gameMode, GameDifficulty gameDifficulty)
        {
            this.gameMode = gameMode;
            this.gameDifficulty = gameDifficulty;
        }
    }

    /// <summary>
    /// The outer key selects mode and difficulty, the list index is the level index, and the inner
    /// dictionary holds each vehicle's record for that level.
    /// </summary>
    SerializableDictionary<ScoreCacheKey, List<SerializableDictionary<VehicleType, LevelScoreData>>> scoresCache;

    private readonly string scorePath;
    private readonly string fileExtension;
    private static LevelScoreDataManager instance;

    public LevelScoreDataManager()
    {
        scorePath = Application.persistentDataPath + "/LevelScores/";
        fileExtension = ".xml";
        scoresCache = new SerializableDictionary<ScoreCacheKey, List<SerializableDictionary<VehicleType, LevelScoreData>>>();
    }

    /// <summary>
    /// Saves the cached records for the given mode and difficulty; that key must already be in the
    /// cache, or the indexer throws KeyNotFoundException.
    /// </summary>
    public void SaveModeScores(List<LevelScoreData> scoreList, GameMode gameMode, GameDifficulty gameDifficulty, VehicleType vehicleType)
    {
        SaveModeScores(scoresCache[new ScoreCacheKey(gameMode, gameDifficulty)], gameMode, gameDifficulty);
    }

    private void SaveModeScores(List<SerializableDictionary<VehicleType, LevelScoreData>> modeScores, GameMode gameMode, GameDifficulty gameDifficulty)
    {
        this.CreatePathIfNotExists();

        // Regroups records by vehicle: each vehicle's records are appended in level order, so list
        // position matches level index as long as every level has a record for that vehicle.
        SerializableDictionary<VehicleType, List<LevelScoreData>> serializableScores = new SerializableDictionary<VehicleType, List<LevelScoreData>>();
        foreach (var scoreDictionary in scoresCache[new ScoreCacheKey(gameMode, gameDifficulty)])
        {
            foreach (var scoreData in scoreDictionary)
            {
                Debug.Log("Saving vehicle type: " + scoreData.Key + " with value: " + scoreData.Value.levelState);
                if (serializableScores.ContainsKey(scoreData.Key) == false)
                {
                    serializableScores[scoreData.Key] = new List<LevelScoreData>();
                }
                serializableScores[scoreData.Key].Add(scoreData.Value);
            }
        }

        // The file name is the plugin's extension code, then the mode name unless Classic, then
        // the difficulty name unless Normal. Example: Difficult with Kids gives code +
        // "DifficultKids.xml"; Classic with Normal gives code + ".xml".
        string filePath = this.scorePath + PluginManager.Instance().FileExtenstionCode + (gameMode == GameMode.Classic ? "" : gameMode.ToString()) + (gameDifficulty == GameDifficulty.Normal ? "" : gameDifficulty.ToString()) + this.fileExtension;

        // File.Create replaces any existing file at this path with an empty one.
        FileStream file = File.Create(filePath);

        XmlSerializer settingsSerializer = new XmlSerializer(typeof(SerializableDictionary<VehicleType, List<LevelScoreData>>));

        settingsSerializer.Serialize(file, serializableScores);

        file.Close();

        Notifications.Publish(StringNameSpace.debug_log + StringNameSpace.colon + " LEVELS SAVED --- " + filePath);
    }

    private void CreatePathIfNotExists()
    {
        if (Directory.Exists(this.scorePath) == false)
        {
            Directory.CreateDirectory(this.scorePath);
            Debug.Log("Level Scores Directory created at " + this.scorePath);
        }
    }

    /// <summary>
    /// Sets every cached record of every mode, difficulty, level and vehicle to Completed; the
    /// vehicleType steps only change which branch does the assignment. The Classic and Difficult
    /// modes are then saved.
    /// </summary>
    public void UnlockAllLevels()
    {
        foreach (var pair in scoresCache)
        {
            foreach (var item in pair.Value)
            {
                VehicleType vehicleType = VehicleType.Van;
                foreach (var levelScoreData in item)
                {
                    if (vehicleType == VehicleType.Van)
                    {
                        levelScoreData.Value.levelState = LevelState.Completed;
                        vehicleType = VehicleType.Sports_Car;
                        continue;
                    }
                    else if (vehicleType == VehicleType.Sports_Car)
                    {
                        levelScoreData.Value.levelState = LevelState.Completed;
                        vehicleType = VehicleType.Delivery_Van;
                        continue;
                    }
                    levelScoreData.Value.levelState = LevelState.Completed;
                }
            }
        }

        SaveModeScores(GameMode.Classic);
        SaveModeScores(GameMode.Difficult);
    }

    public void UnlockLevel(GameMode gameMode, GameDifficulty gameDifficulty, VehicleType vehicleType, int levelIndex)
    {
        // The chained indexers throw if the mode and difficulty are not cached, the level index is
        // out of range, or the vehicle has no record for that level.
        scoresCache[new ScoreCacheKey(gameMode, gameDifficulty)][levelIndex][vehicleType].levelState = LevelState.Completed;

        SaveModeScores(gameMode, gameDifficulty, vehicleType);
    }
}
