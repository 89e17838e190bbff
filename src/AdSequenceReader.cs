using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public class AdSequenceReader {
   public static HashSet<string> usedTags=null;
   protected Queue<Ad> adQueue;

    public AdSequenceReader(String sequence) {
        adQueue = new Queue<Ad>();
        LoadAdSequence(sequence);
    }
	
    /// <summary>
    /// Loads the ad sequence from setup string: entries "provider,variant" split by ';'.
    /// </summary>
    /// <param name="sequence">Sequence.</param>
    public virtual void LoadAdSequence(String sequence) {
        foreach (string entry in sequence.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)) {
            string[] parts = entry.Trim().Split(',');
            adQueue.Enqueue(new Ad(parts[0], parts.Length > 1 ? parts[1] : ""));
        }
	}

    /// <summary>
    /// The n-th ad of the sequence, counting from 1; null past its end.
    /// </summary>
    public Ad Ad(int n) {
        if (n < 1 || n > adQueue.Count)
            return null;
        return adQueue.ToArray()[n - 1];
    }

    public int Size() {
        return adQueue.Count;
    }

    /// <summary>
    /// The next ad of the rotation; it goes to the end of the queue.
    /// </summary>
    public Ad GetAd() {
        Ad ad = adQueue.Dequeue();
        adQueue.Enqueue(ad);
        return ad;
    }
}
