/*
 * Links the ad interface to a native Android ad plugin whose results arrive as text messages in
 * BurstlyCallback. Initialize picks the banner and interstitial ids from name/value pairs,
 * initializes the plugin with the interstitial id and starts caching. BurstlyCallback turns each
 * known message into changes to isBannerRecived, isCached and isAdShow, and raises the fail or end
 * events. CreateBanner asks for the native banner at a position given as its enum integer.
 */
using UnityEngine;

public partial class AndroidBurstlyProvider : MonoBehaviour, IAdsProvider
{
    protected bool isProviderEnable;

    protected bool isAdShow = false;

    protected bool isBannerShow = false;
    protected bool isBannerRecived = false;

    protected bool isCreatedBanner = false;
	
    /// <summary>
    /// Holds the full array from the most recent Initialize call.
    /// </summary>
    protected string[] ids;
    protected string idBanner;
	
	protected IOSDeviceType deviceType;
    #region external event handlers

	private bool isCached = false;
	
	public event AdAction FalseBackFromBackgroundEvent  = delegate {};
    public event AdAction ProviderMakePauseEvent = delegate {};
	
	public event AdAction AdFailEvent = delegate {};
	public event AdAction EndOfAdEvent = delegate {};
	public event AdAction EndOfMoreGamesEvent = delegate {};
	
	public event AdAction BannerHideEvent = delegate{};
	public event AdAction BannerIsNotShownEvent = delegate{};
	
	#endregion
	

	
	/// <summary>
	/// Messages are matched by exact, case-sensitive text, and any other message is ignored; the
	/// two interstitial failure texts share one branch.
	/// </summary>
	public void BurstlyCallback(string message)
	{
		switch(message)
		{
			case "Burstly Banner Ad Received":
				isBannerRecived = true;
				break;
			case "Burstly Banner Ad Failed to Load":
				isBannerRecived = false;
				break;
			case "Burstly Interstitial Ad Received":
				isCached = true;
				break;
			case "Burstly Insterstitial Ad Failed to Load":
			case "Burstly Interstitial Ad Failed to Show":
				// isAdShow is cleared before the events fire and isCached after them.
				isAdShow = false;
				OnAdFail();
				isCached = false;
				break;
			case "Burstly Interstitial Ad Dismissed":
				isAdShow = false;
				// OnEndOfAd already clears isCached before its events; the next line clears it
				// again.
				OnEndOfAd();
				isCached = false;
				break;
			
		}
	}
	
	#region internal event handlers
	
	void OnFalseBackFromBackground()
	{
		FalseBackFromBackgroundEvent();
	}
	
	
		
	void OnAdFail()
	{
		AdFailEvent();
		ProviderMakePauseEvent();
	}
	
	private void OnEndOfAd()
	{
		isCached = false;
		EndOfAdEvent();
		ProviderMakePauseEvent();
	}
	
	private void OnEndOfMoreGames()
	{
		EndOfMoreGamesEvent();
		ProviderMakePauseEvent();
	}
	
	private void OnBannerHide()
	{
		BannerHideEvent();
		ProviderMakePauseEvent();
	}
	
	private void OnBannerNotShown()
	{
		BannerIsNotShownEvent();
		ProviderMakePauseEvent();
	}
	
	#endregion
    #region IAdsProvider implementation

	
	private void CreateBanner(BannerPosition position)
	{
		// The switch only screens out values outside the six known positions; a listed value falls
		// through to the native call as (int)position.
		switch(position)
		{
		case BannerPosition.Top_Center:
			break;
		case BannerPosition.Top_Left:
			break;
		case BannerPosition.Top_Right:
			break;
			
		case BannerPosition.Bottom_Center:
			break;
		case BannerPosition.Bottom_Left:
			break;
		case BannerPosition.Bottom_Right:
			break;
		default:
			return;		
		}
		nativeCreateBanner(idBanner, (int)position);
		isCreatedBanner = true;
	}
	
	/// <summary>
	/// Screens the position the same way, but makes no native call and does not read size.
	/// </summary>
	private void CreateBanner(BannerPosition position, Vector2 size)
	{
		switch(position)
		{
		case BannerPosition.Top_Center:
			break;
		case BannerPosition.Top_Left:
			break;
		case BannerPosition.Top_Right:
			break;
			
		case BannerPosition.Bottom_Center:
			break;
		case BannerPosition.Bottom_Left:
			break;
		case BannerPosition.Bottom_Right:
			break;
		default:
			return;		
		}
	}
	public void Initialize(Transform parent = null, string[] ids = null)
	{
	}
	
	
	public void Initialize(string[] ids)
	
    {
		// Ids come as name/value pairs after the provider name:
		// {"burstly","banner","B1","interstitial","I1"}.
		this.ids = ids;
		string idInterstitial = "";
		// The bound i < Length - 1 keeps ids[i + 1] in range, and names match case-insensitively.
		// Without an "interstitial" pair, an empty id is passed to nativeInit.
		for (int i = 1; i < ids.Length - 1; i += 2)
		{
			if (ids[i].ToLower().Equals("banner"))
				idBanner = ids[i + 1];
			if (ids[i].ToLower().Equals("interstitial"))
				idInterstitial = ids[i + 1];
		}
		// The plugin is initialized with the interstitial id before caching is requested; idBanner
		// is kept for CreateBanner.
		nativeInit(idInterstitial);
		nativeCacheInterstitial();
    }

	
	public void ShowInterstitial()
	{
		showInterstitial();
	}
	
	void disableProvider()
	{
		this.enabled = false;
	}
	
	public bool IsContain(string name)
	{
		// The comparison is case-insensitive through ToLower.
		if(name.ToLower().Equals(providerNameID)||name.ToLower().Equals("burstly")) 
			return true;
		
		return false;
	}
	
	public bool IsProviderEnable
	{
		get
		{
			return isProviderEnable;
		}
		set
		{
			isProviderEnable = value;
		}
	}
	
	#endregion //IAdsProvider interface
	
	void showInterstitial() {
		nativeShowInterstitial ();
	}
}
