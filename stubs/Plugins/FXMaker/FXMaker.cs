// Stand-in for the FX Maker effect components (outside code that can't be had): the curve
// animations and particle systems an effect holds. Plain: an effect is switched on and off and
// draws nothing.
using UnityEngine;

public class NcCurveAnimation : MonoBehaviour
{
}

public class NcParticleSystem : MonoBehaviour
{
}
