// Stand-in for the Unity engine's particle system: it keeps whether it emits, its particles'
// lifetime and its start delay; nothing is drawn.
namespace UnityEngine
{
	public class ParticleSystem : Component
	{
		public bool enableEmission = true;
		public float startLifetime = 5f;
		public float startDelay = 0f;
	}
}
