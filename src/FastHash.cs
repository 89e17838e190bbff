using UnityEngine;

public class FastHash : MonoBehaviour {

    private static int hashCount = 0;

    /// <summary>
    /// Return next hash value.
    /// </summary>
    public static int NextHash {
        // Pre-increment, so the first call returns 1; past int.MaxValue it wraps to int.MinValue
        // unless checked.
        get {
            hashCount++;
            return hashCount;
        }
    }

}
