// Stand-in for the Parse SDK and Prime31's Parse plugin (outside code that can't be had): the
// namespaces the configurable ads import. Only what the scripts use.
namespace Parse
{
	/// <summary>Marks the Parse namespace.</summary>
	internal static class Namespace { }
}

namespace P31.Parse
{
	/// <summary>Marks Prime31's Parse namespace.</summary>
	internal static class Namespace { }
}
