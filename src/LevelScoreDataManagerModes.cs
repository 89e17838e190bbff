using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using UnityEngine;

/// <summary>
/// The score cache per mode and difficulty: read from its file on first use, with the first level
/// open and the others locked where nothing was saved.
/// </summary>
public partial class LevelScoreDataManager
{
    public static LevelScoreDataManager Instance()
    {
        if (instance == null)
            instance = new LevelScoreDataManager();
        return instance;
    }

    /// <summary>
    /// One record a level for the vehicle; the records are the cached ones, so changes to them are
    /// what SaveModeScores writes.
    /// </summary>
    public List<LevelScoreData> GetModeScores(GameMode gameMode, GameDifficulty gameDifficulty, VehicleType vehicleType, int levelCount)
    {
        ScoreCacheKey key = new ScoreCacheKey(gameMode, gameDifficulty);
        List<SerializableDictionary<VehicleType, LevelScoreData>> modeScores;
        if (!scoresCache.TryGetValue(key, out modeScores))
        {
            modeScores = new List<SerializableDictionary<VehicleType, LevelScoreData>>();
            scoresCache[key] = modeScores;
            LoadModeScores(modeScores, gameMode, gameDifficulty, levelCount);
        }

        List<LevelScoreData> scores = new List<LevelScoreData>();
        for (int i = 0; i < levelCount; i++)
        {
            if (modeScores.Count <= i)
                modeScores.Add(new SerializableDictionary<VehicleType, LevelScoreData>());
            if (!modeScores[i].ContainsKey(vehicleType))
            {
                LevelScoreData levelScore = new LevelScoreData();
                levelScore.levelIndex = i;
                levelScore.levelState = i == 0 ? LevelState.Unlocked : LevelState.Locked;
                modeScores[i][vehicleType] = levelScore;
            }
            scores.Add(modeScores[i][vehicleType]);
        }
        return scores;
    }

    /// <summary>
    /// Writes every cached difficulty of the mode.
    /// </summary>
    public void SaveModeScores(GameMode gameMode)
    {
        foreach (ScoreCacheKey key in new List<ScoreCacheKey>(scoresCache.Keys))
        {
            if (key.gameMode == gameMode)
                SaveModeScores(scoresCache[key], key.gameMode, key.gameDifficulty);
        }
    }

    public void SaveModeScores(GameMode gameMode, GameDifficulty gameDifficulty, VehicleType vehicleType)
    {
        SaveModeScores(scoresCache[new ScoreCacheKey(gameMode, gameDifficulty)], gameMode, gameDifficulty);
    }

    private void LoadModeScores(List<SerializableDictionary<VehicleType, LevelScoreData>> modeScores, GameMode gameMode, GameDifficulty gameDifficulty, int levelCount)
    {
        string filePath = this.scorePath + PluginManager.Instance().FileExtenstionCode + (gameMode == GameMode.Classic ? "" : gameMode.ToString()) + (gameDifficulty == GameDifficulty.Normal ? "" : gameDifficulty.ToString()) + this.fileExtension;
        for (int i = 0; i < levelCount; i++)
            modeScores.Add(new SerializableDictionary<VehicleType, LevelScoreData>());
        if (!File.Exists(filePath))
            return;

        SerializableDictionary<VehicleType, List<LevelScoreData>> savedScores;
        using (FileStream file = File.OpenRead(filePath))
        {
            XmlSerializer settingsSerializer = new XmlSerializer(typeof(SerializableDictionary<VehicleType, List<LevelScoreData>>));
            savedScores = (SerializableDictionary<VehicleType, List<LevelScoreData>>)settingsSerializer.Deserialize(file);
        }
        foreach (KeyValuePair<VehicleType, List<LevelScoreData>> vehicleScores in savedScores)
        {
            // Levels that were saved beyond the ones the mode has now are left out.
            List<LevelScoreData> levels = vehicleScores.Value.GetRange(0, Mathf.Min(levelCount, vehicleScores.Value.Count));
            ScoreRules.ApplyScores(vehicleScores.Key, levels, ref modeScores);
        }
    }
}
