/*
 * Connects the ad interface to a native Android plugin for a badge display. Initialize reads the
 * "id" pair and starts the plugin with this object's name, and ShowEverbadge asks the plugin to
 * show the badge. The On... handlers raise the public events, and every one except
 * OnFalseBackFromBackground also raises ProviderMakePauseEvent.
 */
using UnityEngine;
using System;



public partial class AndroidEverbadgeProvider : MonoBehaviour, IAdsProvider
{
	private bool isProviderEnable;

    private bool isAdShow = false;
	
	private string everbadgeId;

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
		// Clears isCached before raising the end and pause events.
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

	
	public void Initialize(Transform parent = null, string[] ids = null)
	{
	}
	
	
	public void Initialize(string[] ids)
		
    {
		// Ids come as name/value pairs after the provider name: {"everbadge","id","E1"}.
		for (int i = 1; i < ids.Length - 1; i += 2)
		{
			// Case-insensitive match, and a later "id" pair overrides an earlier one. With no
			// pair, everbadgeId keeps its previous value, which is null on the first call.
			if (ids[i].ToLower().Equals("id"))
				everbadgeId = ids[i + 1];
		}
		// gameObject.name lets the plugin's callbacks reach this object.
		new AndroidJavaClass(PluginClass).CallStatic("init", gameObject.name, everbadgeId);
    }

	
	
	public void ShowEverbadge()
	{
		new AndroidJavaClass(PluginClass).CallStatic("showEverbadge");
	}

	
	void disableProvider()
	{
		// Disables the component; IsProviderEnable keeps its value.
		this.enabled = false;
	}
	
	public bool IsContain(string name)
	{
	
		// The comparison is case-insensitive through ToLower.
		if(name.ToLower().Equals(providerNameID)||name.ToLower().Equals("everbadge")) 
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

}
