/*
 * Holds the state of config-driven banner and built-in interstitial ads, and gives subscribers one
 * event for each show, hide, click and failure of either kind. Each private invoker raises its
 * event only when something is subscribed, so firing with no listeners is harmless. Each kind
 * keeps a shared settings block and its ad entries, told apart by ConfigAdsType.
 */
using UnityEngine;
using System.Collections;
using System.Xml;
using System.Collections.Generic;

public class ConfigurableAds : MonoBehaviour {

    private string resourcesPath;

    private bool ready = false;

    private GUISkin skin;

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
    /// Each invoker checks for subscribers before calling, because raising an event with none
    /// attached would throw NullReferenceException.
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
    /// Being structs, these fields are copied on every assignment, so changes must be written to
    /// the fields themselves; editing a local copy leaves them as they were.
    /// </summary>
    private ConfigAds banners;
    private ConfigAds builtInAds;
    #endregion

    #region Banner fields
    private BannerPosition bannerPosition;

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
    /// Marks which of the two ad kinds a storage, an entry or a load belongs to.
    /// </summary>
    enum ConfigAdsType {
        banner,
        builtInAd
    }

    /// <summary>
    /// Settings for one ad kind: an interval, on-screen bounds and a queue of strings.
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
    /// One ad entry: its texture, whether it is active, its name, its bounds, whether it is on the
    /// server and a local name.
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
    /// Unity calls OnGUI once per GUI event, which can happen several times in one frame.
    /// </summary>
    void OnGUI() {

	}

}
