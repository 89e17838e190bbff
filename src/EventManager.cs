using System;
using System.Collections.Generic;

/// <summary>
/// Event bus keyed by event type: listeners of one type are called when that type is raised.
/// </summary>
public static class EventManager
{
    private static Dictionary<Type, PMAction> listeners = new Dictionary<Type, PMAction>();

    public static void AddListener<T>(PMAction handler)
    {
        PMAction current;
        listeners.TryGetValue(typeof(T), out current);
        listeners[typeof(T)] = current + handler;
    }

    public static void RemoveListener<T>(PMAction handler)
    {
        PMAction current;
        if (listeners.TryGetValue(typeof(T), out current))
            listeners[typeof(T)] = current - handler;
    }

    public static void Raise<T>()
    {
        PMAction handler;
        if (listeners.TryGetValue(typeof(T), out handler) && handler != null)
            handler();
    }
}
