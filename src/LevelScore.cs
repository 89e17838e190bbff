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

    private int starCount;

    public LevelScore()
    {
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
