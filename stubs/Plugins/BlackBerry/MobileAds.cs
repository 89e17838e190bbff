// Stand-in for the BlackBerry mobile ads SDK (outside code that can't be had): the namespaces
// the configurable ads import. Only what the scripts use.
namespace Blackberry.Mobileads
{
	/// <summary>Marks the mobile ads namespace.</summary>
	internal static class Namespace { }
}

namespace Blackberry.Mobileads.Core.AdTransport
{
	/// <summary>Marks the ad transport namespace.</summary>
	internal static class Namespace { }
}

namespace Blackberry.Mobileads.Listener
{
	/// <summary>Marks the ad listener namespace.</summary>
	internal static class Namespace { }
}
