// Stand-in for ex2D's internal helpers (outside code that can't be had): only their namespace,
// which the scripts import.
namespace ex2D.Detail
{
	/// <summary>Marks the namespace of ex2D's internal helpers.</summary>
	internal static class DetailNamespace { }
}
