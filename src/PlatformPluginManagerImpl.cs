using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// The ad state, the config merge and the plain answers of PlatformPluginManager that a platform
/// overrides where it can tell more.
/// </summary>
public abstract partial class PlatformPluginManager
{
    #region Ad state

    protected bool AdShowed()
    {
        return adShowed != null && adShowed.IsBlocked();
    }

    protected void SetAdShowedFalse()
    {
        adShowed = new Semafor();
    }

    protected void OnAdShow()
    {
        if (adShowed == null)
            adShowed = new Semafor();
        adShowed.Block();
        lastTimeOfShowingAd = Time.realtimeSinceStartup;
    }

    protected void OnAdHide()
    {
        SetAdShowedFalse();
        EndOfAd();
    }

    protected void OnAdFail(string reason)
    {
        PluginHelper.DLog("Ad fail: " + reason);
        SetAdShowedFalse();
        AdFail();
    }

    /// <summary>
    /// The platform's social-gaming provider, where it has one, and its utility providers.
    /// </summary>
    protected MonoBehaviour socProvider;
    protected IUtilityProvider[] utilityProviders;

    /// <summary>
    /// The banner being asked for while the banner sequence picks its ad.
    /// </summary>
    protected BannerParameters bannerRequest;

    /// <summary>
    /// The enabled provider registered under the ad's tag shows it, as a banner when one is asked
    /// for; without one the ad is not shown.
    /// </summary>
    protected bool ShowByProvider(Ad ad, BannerParameters banner)
    {
        IAdsProvider provider;
        if (!adsProviders.TryGetValue(ad.provider, out provider) || !provider.IsProviderEnable)
        {
            PluginHelper.DLog("No provider for [" + ad.provider + "," + ad.variant + "]");
            return false;
        }
        return banner != null ? provider.ShowBanner(banner.position) : provider.ShowAd();
    }

    /// <summary>
    /// The provider keys of the config: under each provider's tag, the comma-separated ids it
    /// starts with, its name first.
    /// </summary>
    protected Dictionary<string, string[]> ReadProviderKeys()
    {
        Dictionary<string, string[]> providerKeys = new Dictionary<string, string[]>();
        PMXmlValue keys;
        if (localXML.TryGetValue("providerKeys", out keys))
            foreach (KeyValuePair<string, PMXmlValue> pair in (Dictionary<string, PMXmlValue>)keys.value)
                providerKeys[pair.Key] = pair.Value.ToString().Split(',');
        return providerKeys;
    }

    /// <summary>
    /// Each provider lives on its own child object, named after it, where the plugin's answers are
    /// sent.
    /// </summary>
    protected T CreateProvider<T>() where T : MonoBehaviour
    {
        GameObject providerObject = new GameObject(typeof(T).Name);
        providerObject.transform.parent = transform;
        return providerObject.AddComponent<T>();
    }

    /// <summary>
    /// Creates the ad provider of a tag and registers it under the tag; it is initialised and
    /// enabled only where the keys have its ids. Its answers are the manager's.
    /// </summary>
    protected void InitProvider<T>(string tag, Dictionary<string, string[]> providerKeys, AdAction bannerHide, AdAction bannerIsNotShown, AdAction falseBackFromBackground) where T : MonoBehaviour, IAdsProvider
    {
        T provider = CreateProvider<T>();
        provider.EndOfAdEvent += OnAdHide;
        provider.EndOfMoreGamesEvent += EndOfMoreGames;
        provider.AdFailEvent += () => OnAdFail("the provider failed");
        provider.BannerHideEvent += bannerHide;
        provider.BannerIsNotShownEvent += bannerIsNotShown;
        provider.FalseBackFromBackgroundEvent += falseBackFromBackground;
        string[] keys;
        if (providerKeys.TryGetValue(tag, out keys))
        {
            provider.Initialize(keys);
            provider.IsProviderEnable = true;
        }
        PluginHelper.DLog("Provider " + tag + ": " + typeof(T).Name + (provider.IsProviderEnable ? "" : ", no keys, disabled"));
        adsProviders[tag] = provider;
    }

    /// <summary>
    /// A Valvitix provider that shows its ads through one network, registered under a tag; its
    /// answers are the manager's.
    /// </summary>
    protected ValvitixAdsProvider InitValvitixProvider(string tag, ValvitixBanner.InterestitialProvider providerName)
    {
        ValvitixAdsProvider provider = gameObject.AddComponent<ValvitixAdsProvider>();
        provider.ProviderName = providerName;
        provider.Initialize(transform, new string[0]);
        provider.EndOfAdEvent += OnAdHide;
        provider.EndOfMoreGamesEvent += EndOfMoreGames;
        provider.AdFailEvent += () => OnAdFail("the provider failed");
        adsProviders[tag] = provider;
        return provider;
    }

    /// <summary>
    /// The free points show the rewarded videos of the video providers by the config's video
    /// sequences (variant = sequence) and their answers are the manager's.
    /// </summary>
    protected void InitFreePoints()
    {
        freePoints = gameObject.AddComponent<PMFreePointsEarning>();
        freePoints.Initialize();
        freePoints.InitProviders(adsProviders);
        PMXmlValue sequences;
        if (localXML.TryGetValue("videoAdsSequences", out sequences))
            foreach (KeyValuePair<string, PMXmlValue> pair in (Dictionary<string, PMXmlValue>)sequences.value)
                freePoints.AddVideoAdsSequence(pair.Key, pair.Value.ToString());
        freePoints.VideoWatchedWithSuccessEvent += OnVideoWatchedSuccess;
        freePoints.VideoWatchingCaneceledEvent += OnVideoWatchingCaneceled;
        freePoints.FailWhileWathchingVideoEvent += OnFailWhileWathchingVideo;
    }

    /// <summary>
    /// A return from one of the platform's own native screens, counted in the semafor, is not a
    /// resume from the background: it is taken off the count instead.
    /// </summary>
    protected bool IsReturnFromNativeScreen(bool pause, Semafor nativeScreens)
    {
        if (pause || !nativeScreens.IsBlocked())
            return false;
        nativeScreens.Unblock();
        return true;
    }

    /// <summary>
    /// The ad through its tag's provider, kept as the platform's actual banner while a banner is
    /// asked for, else as its actual ad.
    /// </summary>
    protected bool ShowByProvider(Ad ad, ref Ad actualAd, ref Ad actualBanner)
    {
        if (!ShowByProvider(ad, bannerRequest))
            return false;
        if (bannerRequest != null)
            actualBanner = ad;
        else
            actualAd = ad;
        return true;
    }

    /// <summary>
    /// The provider that shows the actual banner hides it.
    /// </summary>
    protected void HideProviderBanner(ref Ad actualBanner)
    {
        IAdsProvider provider;
        if (actualBanner != null && adsProviders.TryGetValue(actualBanner.provider, out provider))
            provider.HideBanner();
        actualBanner = null;
    }

    /// <summary>
    /// The Android popups and prompts (also on Amazon and BlackBerry); their answers are the
    /// manager's.
    /// </summary>
    protected AndroidEtceteraProvider CreateEtcetera(AdAction falseBackFromBackground)
    {
        AndroidEtceteraProvider etcetera = CreateProvider<AndroidEtceteraProvider>();
        etcetera.Initialize(transform);
        etcetera.FalseBackFromBackgroundEvent += falseBackFromBackground;
        etcetera.PopupButtonClickEvent += OnPopupClick;
        etcetera.PopupCancelledEvent += OnPopupCancelled;
        etcetera.PromptWithOneFieldFinishedEvent += OnPomptFinished;
        etcetera.PromptWithTwoFieldFinishedEvent += OnPomptFinished;
        etcetera.PromptCancelledEvent += OnPomptCancelled;
        etcetera.UpdatePopupFinnishedEvent += OnUpdatePopupFinnished;
        return etcetera;
    }

    /// <summary>
    /// Google Play game services (also on BlackBerry), signed in; its rank answers are the
    /// manager's.
    /// </summary>
    protected AndroidGPSProvider CreateGameServices(AdAction falseBackFromBackground)
    {
        AndroidGPSProvider gameServices = CreateProvider<AndroidGPSProvider>();
        gameServices.FalseBackFromBackgroundEvent += falseBackFromBackground;
        gameServices.GetWorldRankSucesfullEvent += OnGetWorldRankSucesfull;
        gameServices.GetWorldRankFailEvent += OnGetWorldRankFail;
        gameServices.Initialize(transform, new string[0]);
        return gameServices;
    }

    protected bool ShowMoreGamesByProvider(Ad ad)
    {
        IAdsProvider provider;
        if (!adsProviders.TryGetValue(ad.provider, out provider) || !provider.ShowMoreGames())
        {
            PluginHelper.DLog("No more games of [" + ad.provider + "," + ad.variant + "]");
            return false;
        }
        return true;
    }

    #endregion

    #region Config

    /// <summary>
    /// Keeps one config value in the player prefs under its key.
    /// </summary>
    protected void Save(string key, object value)
    {
        if (value is int)
            PlayerPrefs.SetInt(key, (int)value);
        else if (value is float)
            PlayerPrefs.SetFloat(key, (float)value);
        else if (value is bool)
            PlayerPrefs.SetInt(key, (bool)value ? 1 : 0);
        else if (value is string)
            PlayerPrefs.SetString(key, (string)value);
    }

    /// <summary>
    /// Merges the stacked configs into localXML, the newest winning, and takes the values the
    /// manager keeps in fields. Plain values are the remote parameters the game reads.
    /// </summary>
    protected void AllConfigXmlsInterpretation()
    {
        localXML = new Dictionary<string, PMXmlValue>();
        foreach (Dictionary<string, PMXmlValue> config in xmlConfigs.Reverse())
            foreach (KeyValuePair<string, PMXmlValue> pair in config)
                localXML[pair.Key] = pair.Value;

        remoteParameters = new Dictionary<string, PMXmlValue>();
        foreach (KeyValuePair<string, PMXmlValue> pair in localXML)
            if (pair.Value.valueType != XmlValueType.Map && pair.Value.valueType != XmlValueType.List)
                remoteParameters[pair.Key] = pair.Value;

        PMXmlValue value;
        if (localXML.TryGetValue("appId", out value))
            appId = value.ToString();
        if (localXML.TryGetValue("xmlUrl", out value))
            xmlUrl = value.ToString();
        if (localXML.TryGetValue("actualVersion", out value))
            actualVersion = value.ToString();
        if (localXML.TryGetValue("xmlUpdateIntervalHours", out value))
            xmlUpdateIntervalHours = (float)value.value;
        if (localXML.TryGetValue("doubleAdsOn", out value))
            doubleAdsOn = (bool)value.value;
        ReadMoreGames();
        ReadPrompts();
        ReadResources();
    }

    /// <summary>
    /// The config's house prompts: each entry of prompts, under its variant, is read again from
    /// its own XML.
    /// </summary>
    private void ReadPrompts()
    {
        newPrompts = new Dictionary<string, ValvitixPromptXmlValue>();
        PMXmlValue entries;
        if (!localXML.TryGetValue("prompts", out entries))
            return;
        foreach (KeyValuePair<string, PMXmlValue> pair in Main.Map(entries))
        {
            System.Xml.XmlDocument entry = new System.Xml.XmlDocument();
            entry.LoadXml(System.Text.Encoding.UTF8.GetString(pair.Value.data));
            ValvitixPromptXmlValue prompt = new ValvitixPromptXmlValue();
            prompt.Parse(entry.DocumentElement);
            newPrompts[pair.Key] = prompt;
        }
    }

    /// <summary>
    /// The config's in-house more games: each entry of moreGames is read again from its own XML.
    /// </summary>
    private void ReadMoreGames()
    {
        moreGames = new Dictionary<string, MoreGamesXmlValue>();
        PMXmlValue entries;
        if (!localXML.TryGetValue("moreGames", out entries))
            return;
        foreach (KeyValuePair<string, PMXmlValue> pair in Main.Map(entries))
        {
            System.Xml.XmlDocument entry = new System.Xml.XmlDocument();
            entry.LoadXml(System.Text.Encoding.UTF8.GetString(pair.Value.data));
            MoreGamesXmlValue games = new MoreGamesXmlValue();
            games.Parse(entry.DocumentElement);
            moreGames[pair.Key] = games;
        }
    }

    protected string getEditorConfig()
    {
        return "Editor config: " + string.Join("; ", remoteParameters.Select(pair => pair.Key + "=" + pair.Value));
    }

    #endregion

    #region Interface realization

    public Dictionary<string, PMXmlValue> RemoteParameters
    {
        get { return remoteParameters; }
    }

    public Dictionary<string, string> LocalParameters
    {
        get { return localParameters; }
    }

    public bool IsPluginManagerReady
    {
        get { return isInitialized && isXMLReaded; }
    }

    public virtual bool IsOptimizationOn() { return false; }

    /// <summary>
    /// The next interactive ad of the config's sequence, through the manager that
    /// ShowInteractiveAdWithVariant would create.
    /// </summary>
    public virtual bool ShowInteractiveAd()
    {
        if (!isInteractiveAdActive)
        {
            interactiveAdsManager = new InteractiveAdsManager();
            interactiveAdsManager.Initialize(transform);
            isInteractiveAdActive = true;
        }
        return interactiveAdsManager.ShowInteractive();
    }

    public virtual bool ShowValvitixPrompt(string variant, bool now) { return false; }

    /// <summary>
    /// The first variant of the config's prompts that shows.
    /// </summary>
    public virtual bool ShowValvitixPrompt(bool now)
    {
        if (!isXMLReaded)
            return false;
        foreach (string variant in newPrompts.Keys)
            if (ShowValvitixPrompt(variant, now))
                return true;
        return false;
    }

    /// <summary>
    /// The house prompts of the config on their own child object, shown through the platform's
    /// icon popup T (and its picture popup, where it has one) beside them; the prompt's touches
    /// are the manager's.
    /// </summary>
    protected NewValvitixPrompt CreateValvitixPrompt<T>(System.Type picturePopup = null) where T : MonoBehaviour, IPopupWithIcon
    {
        NewValvitixPrompt prompt = CreateProvider<NewValvitixPrompt>();
        prompt.gameObject.AddComponent<T>();
        if (picturePopup != null)
            prompt.gameObject.AddComponent(picturePopup);
        prompt.Initialize(transform, newPrompts);
        prompt.DisableAllTouchesEvent += OnDisableAllTouches;
        prompt.EnableAllTouchesEvent += OnEnableAllTouches;
        return prompt;
    }
    public virtual bool InappBoughtForRealMoney(string key) { return IsInappBought(key); }
    public virtual bool IsInappLock(string key) { return !IsInappBought(key); }
    public virtual bool IsInReview() { return false; }
    public virtual bool IsRecordingVideoPaused() { return false; }
    public virtual bool IsDuringRecordingVideo() { return false; }
    public virtual bool IsRecordingSupported() { return false; }
    public virtual bool IsVideoManagerSupported() { return false; }
    public virtual bool AppIsInstalled(string appId) { return false; }
    public virtual bool IsAnyVideoAdAvaileable(string variant) { return false; }
    public virtual bool IsOpenGL2Enabled() { return true; }
    public virtual PMDeviceType GetDeviceType() { return PMDeviceType.Unknown; }
    public virtual string GetDeviceTypeString() { return GetDeviceType().ToString(); }

    #endregion
}
