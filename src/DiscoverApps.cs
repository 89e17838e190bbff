/*
 * A MonoBehaviour whose Unity callbacks, init and installedApps all have empty bodies.
 */
using UnityEngine;

public class DiscoverApps : MonoBehaviour
{
    void Start () {
    }

    void Update () {
    }

    public static void init()
    {

    }

    public void installedApps(string parameter)
    {
    }
}
