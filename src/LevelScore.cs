using System;
using System.Xml.Serialization;
using UnityEngine;

[Serializable]
public class LevelScore
{
	public static float pointMultiplier = 0;

    public int finalScore;

    public int StarCount
    {
        get
        {
            return starCount;
        }
        private set
        {
            starCount = value;
        }
    }

    public bool isGold;
    public bool isHighscore;
    public bool isFirst;
    public bool levelFinished;
    /// <summary>
    /// How close to its mark the vehicle parked, 0 to 100, on a parking level.
    /// </summary>
    public float ParkingPrecision;

    private int starCount;

    public LevelScore()
    {
    }

    /// <summary>
    /// A star for every threshold the time is within. Example: thresholds 20, 30, 40 and 25
    /// seconds give 2 stars; all of them make the run gold.
    /// </summary>
    public void CalculateStars(float time, float[] timeThresholds)
    {
        StarCount = 0;
        foreach (float threshold in timeThresholds)
        {
            if (time <= threshold)
                StarCount++;
        }
        isGold = timeThresholds.Length > 0 && StarCount == timeThresholds.Length;
    }

    /// <summary>
    /// Adds the bonus only when there is at least one star. Example: GOLD_STAR_VALUE 1.5 and
    /// multiplier 2 add 3000. Each call adds it again.
    /// </summary>
    public void CalculatePoints()
    {
        finalScore += (starCount > 0) ? Mathf.RoundToInt((Store.GetFloat(GameData.GOLD_STAR_VALUE) * 1000.0f) * pointMultiplier) : 0;
    }
}

public static class LevelScoreValues
{
    public static readonly int TimeScoreMax = 0;
    public static readonly int TimeScoreMin;
}
