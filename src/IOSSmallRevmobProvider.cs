using UnityEngine;


/// <summary>
/// This provider does no ad work of its own. It reuses the IOSRevmobProvider on the same
/// GameObject.
/// </summary>
public class IOSSmallRevmobProvider : MonoBehaviour, IAdsProvider {
	
	private bool 				isProviderEnable = false;
	private IOSRevmobProvider 	revmobProvider;
	private bool 				isCached = false;
	
	// Events
	public event AdAction 		FalseBackFromBackgroundEvent;
	public event AdAction 		ProviderMakePauseEvent;
	public event AdAction 		AdFailEvent;
	public event AdAction 		EndOfAdEvent;
	public event AdAction 		EndOfMoreGamesEvent;
	public event AdAction 		BannerHideEvent;
 	public event AdAction 		BannerIsNotShownEvent;
	
	public void Initialize( Transform parent, string[] ids ) {
		Initialize( ids );
		
		// Returns null if no IOSRevmobProvider component is on this GameObject.
		revmobProvider = transform.GetComponent<IOSRevmobProvider>();
	}
	
	public void Initialize( string[] ids ) {
		
	}
	
	public bool IsProviderEnable {
		set {
			isProviderEnable = value;
		}
	}
}
