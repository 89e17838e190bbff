using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Coroutines that scripts start for plain timing.
/// </summary>
public static class CoroutineHelper
{
    /// <summary>
    /// Waits the seconds, then runs the action.
    /// </summary>
    public static IEnumerator DelayedAction(float delay, Action action)
    {
        yield return new WaitForSeconds(delay);
        action();
    }
}
