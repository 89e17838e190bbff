using UnityEngine;

/// <summary>
/// In files using UnityEngine, Logger means this global class.
/// </summary>
public class Logger : MonoBehaviour {
	
    public static bool DEBUG = false;

    #region Public Method

    public static void Log(string message) {
	}

    public static void Log(MessageType message) {
	}

    public static void LogStackTrace(string message) {
	}

    #endregion
}
