using UnityEngine;

public class FastHash : MonoBehaviour {

    private static int hashCount = 0;

    /// <summary>
    /// Return next hash value.
    /// </summary>
    public static int NextHash {
        get {
            hashCount++;
            return hashCount;
        }
    }

}
