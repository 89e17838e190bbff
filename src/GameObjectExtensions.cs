using UnityEngine;

public static class GameObjectExtensions
{
    /// <summary>
    /// The first T on the object or on one of its parents, nearest first.
    /// </summary>
    public static T GetComponentInSelfOrParents<T>(this GameObject gameObject) where T : Component
    {
        for (Transform t = gameObject.transform; t != null; t = t.parent)
        {
            T component = t.GetComponent<T>();
            if (component != null)
                return component;
        }
        return null;
    }
}
