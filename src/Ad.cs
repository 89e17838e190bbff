using System;
using UnityEngine;
/// <summary>
/// advertisement
/// </summary>
public struct Ad {

    private string adName;
    private string adLocation;
    private string[] adAlternative;
    private string adParams;
    private bool alwaysMoreGames;
    private float percentage;
    private bool forever;

    /// <summary>
    /// Shared by all Ad values; readonly fixes the reference, but the array contents can still be
    /// changed.
    /// </summary>
    static readonly char[] separatos = {'=','{'};
			
	/// <summary>
	/// Chaining to this() zeroes every field first, as a struct constructor must assign all fields
	/// before it returns.
	/// </summary>
	public Ad(String name) : this() {

	}

    public void Clear() {

    }

}
