using UnityEngine;
using System.Collections;
using System.Xml;
using System.Collections.Generic;

public class ConfigurableAds : MonoBehaviour {

    private string resourcesPath;

    private bool ready = false;

    private GUISkin skin;

    /// <summary>
    /// Banner events and built-in ad events are separate, so subscribers to one group are not told
    /// about the other.
    /// </summary>
    public event CAEvent OnShowBannerEvent;
    public event CAEvent OnHideBannerEvent;
    public event CAEvent OnClickBannerEvent;
    public event CAEvent FailToShowBannerEvent;

    public event CAEvent OnShowBuiltInAdEvent;
    public event CAEvent OnHideBuiltInAdEvent;
    public event CAEvent OnClickBuiltInAdEvent;
    public event CAEvent FailToShowBuiltInAdEvent;

    #region Events Private Methods

    /// <summary>
    /// Each raiser checks for subscribers first, so raising an event with no handlers does nothing.
    /// </summary>
    void OnShowBanner() { if (OnShowBannerEvent != null) OnShowBannerEvent(); }
    void OnHideBanner() { if (OnHideBannerEvent != null) OnHideBannerEvent(); }
    void OnClickBanner() { if (OnClickBannerEvent != null) OnClickBannerEvent(); }
    void OnFailToShowBanner() { if (FailToShowBannerEvent != null) FailToShowBannerEvent(); }

    void OnShowBuiltInAd() { if (OnShowBuiltInAdEvent != null) OnShowBuiltInAdEvent(); }
    void OnHideBuiltInAd() { if (OnHideBuiltInAdEvent != null) OnHideBuiltInAdEvent(); }
    void OnClickBuiltInAd() { if (OnClickBuiltInAdEvent != null) OnClickBuiltInAdEvent(); }
    void OnFailToShowBuiltInAd() { if (FailToShowBuiltInAdEvent != null) FailToShowBuiltInAdEvent(); }
    #endregion

    #region Nodes names

    private string adsConfUrl;

    #endregion

    #region Ad storages
    /// <summary>
    /// ConfigAds is a struct, so this field holds its own copy; a change to a local copy reaches
    /// the field only when assigned back.
    /// </summary>
    private ConfigAds banners;
    private ConfigAds builtInAds;
    #endregion

    #region Banner fields
    private BannerPosition bannerPosition;

    /// <summary>
    /// ConfigAd is a struct too: copying it copies bounds and flags, while texture still refers to
    /// the same object.
    /// </summary>
    private ConfigAd banner;
    private ConfigAd tmpBanner;
    #endregion

    #region Built-in interstitial fields

    private ConfigAd builtInAd;
    private ConfigAd tmpBuiltInAd;
    #endregion


    #region Methods
    public void HideBuiltInAd() {

	}

    public void HideBanner() {

    }
    #endregion

    #region Functions for initialization
    public void Initialize(Transform parent, GUISkin skin, string resourcesPath) {

	}

    private void SetEvents() {

	}



    private void TextureLoaded(PMResourceType type, string tag) {

	}

    private void FailToLoadTexture(PMResourceType type, string tag) {

	}


    private void GetConfigurationFromServer() {

	}

    private void ParseMainConfFile(WWW mainConf) {

	}

    private void ParseConfAdFile(WWW xmlFile, ConfigAdsType type) {

	}

    #endregion

    #region Internals

    /// <summary>
    /// Private to this class; ConfigAds and ConfigAd each record which kind they hold.
    /// </summary>
    enum ConfigAdsType {
        banner,
        builtInAd
    }

    /// <summary>
    /// Copies of this struct share one adsQueue, since a queue is a reference type, but get
    /// separate interval and bounds values.
    /// </summary>
    struct ConfigAds {
        ConfigAdsType type;
        public float interval;
        public Rect bounds;
        Queue<string> adsQueue;
        public void ParseXml(XmlNode node) {

        }

        void ParsePosition(XmlNode root) {

        }

        void ParseSize(XmlNode root) {

        }
    }

    /// <summary>
    /// name, localName and bounds are copied with the struct, while texture stays a shared
    /// reference.
    /// </summary>
    struct ConfigAd {
        public Texture texture;
        public bool isActive;
        public string name;
        ConfigAdsType type;
        public Rect bounds;
        public bool onServer;
        public string localName;

        public void ParseXml(XmlNode node) {
        }

        public void RecalculateBoundsForBanner(BannerPosition bannerPosition) {
        }
    }


    #endregion

    #region LoadAd
    private void LoadNextAd(ConfigAdsType type) {

	}

    #endregion

    /// <summary>
    /// Called by Unity once per GUI event, possibly several times in one frame.
    /// </summary>
    void OnGUI() {

	}

}
