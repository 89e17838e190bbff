// Stand-in for the Prime31 plugin family (outside code that can't be had): the P31 namespaces
// the scripts import, StoreKit's product record and Etcetera's activity view. Only what the
// scripts use.
namespace P31
{
	/// <summary>Marks the P31 namespace that the ad scripts import.</summary>
	internal static class Namespace { }
}

namespace P31.ThirdParty.SimpleJson
{
	/// <summary>Marks the SimpleJson namespace that the prompt config imports.</summary>
	internal static class Namespace { }
}

/// <summary>A StoreKit product as the store returns it; the scripts only pass it on.</summary>
public class StoreKitProduct
{
	public string productIdentifier;
}

/// <summary>Etcetera's native views: it keeps whether the activity view shows.</summary>
public static class Etcetera
{
	public static bool IsActivityViewShowing { get; private set; }

	public static void showActivityView()
	{
		IsActivityViewShowing = true;
		UnityEngine.Debug.Log("Etcetera: activity view shown");
	}

	public static void hideActivityView()
	{
		IsActivityViewShowing = false;
		UnityEngine.Debug.Log("Etcetera: activity view hidden");
	}
}
