/*
 * An empty component with no fields or callbacks of its own.
 */
using UnityEngine;

public class NcDisableDelayActive : MonoBehaviour
{
}
