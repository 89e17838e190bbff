/*
 * A component whose constructor and Awake have empty bodies, so adding it to an object performs no
 * work.
 */
using UnityEngine;

public class GlobalDefineCheck : MonoBehaviour
{
    private string versionMessage;
    public GlobalDefineCheck()
    {
    }

    void Awake()
    {
    }

}
