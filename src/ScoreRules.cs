/*
 * Merges saved per-level scores for one vehicle type into the per-level score dictionaries,
 * matched by list index.
 */
using UnityEngine;
using System.Collections.Generic;

public class ScoreRules
{
    #region Методы

    /// <summary>
    /// Applies the score rules.
    /// </summary>
    /// <param name="vehicleType">Vehicle type.</param>
    /// <param name="savedScores">Saved scores.</param>
	public static void ApplyScores(VehicleType vehicleType,List<LevelScoreData> savedScores,ref List<SerializableDictionary<VehicleType,LevelScoreData>> scores) 
    {
        // A null saved list leaves scores unchanged.
        if(savedScores == null)
        {
			return;
		}
		
		// scores is indexed with the same i, so it must hold at least savedScores.Count entries.
		for (int i=0; i<savedScores.Count; i++) 
        {
            LevelScoreData levelScore;
            if(savedScores[i].GetLevelScoreData(out levelScore))
            {
                // When TryAdd reports false, the indexer stores the data instead, replacing the
                // entry for this vehicle.
                if(!scores[i].TryAdd(vehicleType, levelScore))
                {
                    scores[i][vehicleType] = levelScore;
                }
            }
		}
	}

    #endregion
}
