using UnityEngine;

/// <summary>
/// Component with no behaviour; Awake is empty.
/// </summary>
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
