using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public class AdSequenceReader {
   /// <summary>
   /// Static, so every reader shares one set; it is null until assigned.
   /// </summary>
   public static HashSet<string> usedTags=null;
   protected Queue<Ad> adQueue;
	
    /// <summary>
    /// Loads the ad sequence from setup string
    /// </summary>
    /// <param name="sequence">Sequence.</param>
    public virtual void LoadAdSequence(String sequence) {

	}
}
