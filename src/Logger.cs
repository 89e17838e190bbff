/*
 * Static wrappers that send a message, or a message followed by the current stack trace, to
 * Unity's console only while DEBUG is true.
 */
using UnityEngine;

public class Logger : MonoBehaviour {
	
    public static bool DEBUG = false;

    #region Public Method

    public static void Log(string message) {
		if (DEBUG) {
			Debug.Log(message);
		}
	}

    public static void Log(MessageType message) {
		if (DEBUG) {
			Debug.Log(message.ToString());
		}
	}

    public static void LogStackTrace(string message) {
		if (DEBUG) {
			Debug.Log(message + "\n" + System.Environment.StackTrace);
		}
	}

    #endregion
}
