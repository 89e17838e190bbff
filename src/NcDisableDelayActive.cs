using UnityEngine;

/// <summary>
/// Derives from MonoBehaviour directly, unlike the NcEffectBehaviour-based effects beside it.
/// </summary>
public class NcDisableDelayActive : MonoBehaviour
{
}
