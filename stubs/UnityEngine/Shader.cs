// Stand-in for the Unity engine's Shader: found by name, it keeps the name and draws nothing.
namespace UnityEngine
{
	public class Shader : Object
	{
		public static Shader Find(string name) { return new Shader { name = name }; }
	}
}
