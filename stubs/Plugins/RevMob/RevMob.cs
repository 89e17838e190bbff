// Stand-in for the RevMob ad SDK (an ad service, not rebuilt): the component type the banner
// script holds in a field.
using UnityEngine;

public class RevMob : MonoBehaviour
{
}
