using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Runs delayed actions for code that is not a MonoBehaviour, on an object that survives scene
/// loads.
/// </summary>
public class GlobalCoroutine : MonoBehaviour
{
	public static void WaitThenExecute(float seconds, Action action)
	{
		Singleton<GlobalCoroutine>.Instance.StartCoroutine(WaitThenExecuteRoutine(seconds, action));
	}

	private static IEnumerator WaitThenExecuteRoutine(float seconds, Action action)
	{
		yield return new WaitForSeconds(seconds);
		action();
	}
}
