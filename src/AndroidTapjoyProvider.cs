/*
 * A MonoBehaviour whose two Initialize overloads take a parent and ids and do nothing with them.
 */
using UnityEngine;

public class AndroidTapjoyProvider : MonoBehaviour
{

    #region IAdsProvider methods
    public void Initialize(Transform parent, string[] ids)
    {

    }

    public void Initialize(string[] ids)
    {
    }

    #endregion
}
