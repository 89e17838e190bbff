/*
 * Logs each named moment with the real seconds since the previous Log call, or since startup on
 * the first call.
 */
using UnityEngine;

public class TimeMesurement : MonoBehaviour
{	
	public static void Log(string momentInfo)
	{
		float curTime = Time.realtimeSinceStartup;
		Debug.Log("Moment = " + momentInfo + "; time since last check = " + (curTime - lastTime).ToString());
		lastTime = curTime;
	}
	
	static float lastTime = 0;
}
