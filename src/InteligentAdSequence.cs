using UnityEngine;
using System;
using System.Collections.Generic;

public class InteligentAdSequence : AdSequenceReader {
	Dictionary<string,float> adsWeight;
	Dictionary<string,float> adsProportions;
	Dictionary<string,int> adsCounter;
	int adsCount;
	float adsWeightSum;
	
	bool equalWeight;
	
	public InteligentAdSequence () : base("") {}

    #region Public Methods

    /// <summary>
    /// Loads the ad sequence from setup string
    /// </summary>
    /// <param name="sequence">Sequence.</param>
    public override void LoadAdSequence(String sequence) {

	}

    /// <summary>
    /// Resets counters after defined number of ads took place
    /// </summary>
	void ResetCounters() {

	}

    /// <summary>
    /// Updates advertisement weight
    /// </summary>
    /// <param name="ad">Advertisement</param>
    /// <param name="weight">Weight.</param>
    public void UpdateAdWeight(string ad, float weight) {

	}

	#endregion
}
