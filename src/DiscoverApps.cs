using UnityEngine;

/// <summary>
/// Unity component with empty Start and Update hooks.
/// </summary>
public class DiscoverApps : MonoBehaviour
{
    void Start () {
    }

    void Update () {
    }

    /// <summary>
    /// Static entry point, callable before any instance exists.
    /// </summary>
    public static void init()
    {

    }

    /// <summary>
    /// Instance method taking one string parameter, in the shape of a message sent back from native
    /// code.
    /// </summary>
    public void installedApps(string parameter)
    {
    }
}
