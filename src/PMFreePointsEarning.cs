/*
 * Coordinates rewarded videos and offer walls across several ad providers. InitProviders and
 * AddNewProvider register each provider by the interfaces it implements, wiring its callbacks back
 * into this class. For each variant, an AdSequenceReader built from a parsed sequence string picks
 * the provider tag and provider variant on each request. The isDisplayed flag blocks a second show
 * while one is running and is cleared by the provider result callbacks, which re-raise the results
 * as public events. A sequence must be added for a variant before ShowVideoForCoin, ShowOfferWall
 * or CacheVideo is called with it, or the dictionary lookup throws KeyNotFoundException.
 */
using UnityEngine;
using System.Collections.Generic;

public partial class PMFreePointsEarning : MonoBehaviour
{
    /// <summary>
    /// Keyed by provider tag; an Ad's provider field is looked up here, so every tag a sequence can
    /// yield must be registered.
    /// </summary>
    protected Dictionary<string, IVideoAds> videoAdsProviders = new Dictionary<string, IVideoAds>();
    protected Dictionary<string, IOfferWallProvider> offerWallsProviders = new Dictionary<string, IOfferWallProvider>();

    /// <summary>
    /// Readers keyed by variant name; their GetAd supplies the provider tag and provider variant
    /// used for each show or cache.
    /// </summary>
    protected Dictionary<string, AdSequenceReader> videoAds = new Dictionary<string, AdSequenceReader>();
    protected Dictionary<string, AdSequenceReader> offerWalls = new Dictionary<string, AdSequenceReader>();

    #region Events

    public event AdActionInt VideoWatchedWithSuccessEvent;
    private void OnVideoWatchingCaneceled()
    {
        if (VideoWatchingCaneceledEvent != null)
        {
            VideoWatchingCaneceledEvent();
        }
    }
    protected void OnVideoWatchedSuccess(int points)
    {
        if (VideoWatchedWithSuccessEvent != null)
        {
            VideoWatchedWithSuccessEvent(points);
        }
    }

    public event AdAction FailWhileWathchingVideoEvent;
    protected void OnFailWhileWathchingVideo()
    {
        if (FailWhileWathchingVideoEvent != null)
        {
            FailWhileWathchingVideoEvent();
        }
    }

    public event AdAction VideoWatchingCaneceledEvent;

    public event AdAction FailWhileShowingOfferWallEvent;
    protected void OnFailWhileShowingOfferWall()
    {
        if (FailWhileShowingOfferWallEvent != null)
        {
            FailWhileShowingOfferWallEvent();
        }
    }

    public event AdActionInt EarnPointsByOfferWallEvent;
    protected void OnEarnPointsByOfferWall(int points)
    {
        if (EarnPointsByOfferWallEvent != null)
        {
            EarnPointsByOfferWallEvent(points);
        }
    }
    #endregion

    /// <summary>
    /// Set when a show starts; while true, ShowOfferWall and any ShowVideoForCoin call not limited
    /// to caching do nothing.
    /// </summary>
    bool isDisplayed = false;

    /// <summary>
    /// True while a freshly picked video waits to be cached; a success-cache callback then clears
    /// only this flag, so the next ShowVideoForCoin shows the ad directly.
    /// </summary>
    bool manualCacheInProgress = false;
    /// <summary>
    /// Set to 3 by every show and to 0 for MAX offer walls; a video cancel is reported to listeners
    /// only when it is 0, otherwise ManualCaching runs.
    /// </summary>
    int manualCacheCounter = 0;

    /// <summary>
    /// Ad picked for actualVariant, reused across calls until the variant changes or an offer wall
    /// is shown.
    /// </summary>
    Ad actualVideo;
    string actualVariant;

    #region Intializations

    public void Initialize()
    {
        this.videoAds = new Dictionary<string, AdSequenceReader>();
        this.offerWalls = new Dictionary<string, AdSequenceReader>();
    }

    /// <summary>
    /// A provider that implements both interfaces is added to both maps under the same key;
    /// Dictionary.Add throws ArgumentException if a key is registered twice.
    /// </summary>
    public void InitProviders(Dictionary<string, IAdsProvider> adsProviders)
    {
        foreach (var provider in adsProviders)
        {
            if (provider.Value is IVideoAds)
            {
                var provider2Init = provider.Value as IVideoAds;
                provider2Init.InitVideoAds(
                    this.OnProviderVideoSuccessCache,
                    this.OnProviderVideoFailCache,
                    this.OnProviderVideoWatchSuccess,
                    this.OnProviderVideoWatchCancelled,
                    this.OnProviderVideoWatchFail);
                this.videoAdsProviders.Add(provider.Key, provider2Init);
            }
            if (provider.Value is IOfferWallProvider)
            {
                var provider2Init = provider.Value as IOfferWallProvider;
                provider2Init.InitOfferWall(
                    this.OnProviderOfferWallSuccess,
                    this.OnProviderOfferWallFail);
                this.offerWallsProviders.Add(provider.Key, provider2Init);
            }
        }
    }

    /// <summary>
    /// Same registration as InitProviders for a single provider, with the same duplicate-key rule.
    /// </summary>
    public void AddNewProvider(string tag, IAdsProvider provider)
    {
        if (provider is IVideoAds)
        {
            var provider2Init = provider as IVideoAds;
            provider2Init.InitVideoAds(
                this.OnProviderVideoSuccessCache,
                this.OnProviderVideoFailCache,
                this.OnProviderVideoWatchSuccess,
                this.OnProviderVideoWatchCancelled,
                this.OnProviderVideoWatchFail);
            this.videoAdsProviders.Add(tag, provider2Init);
        }
        if (provider is IOfferWallProvider)
        {
            var provider2Init = provider as IOfferWallProvider;
            provider2Init.InitOfferWall(
                this.OnProviderOfferWallSuccess,
                this.OnProviderOfferWallFail);
            this.offerWallsProviders.Add(tag, provider2Init);
        }
    }
    #endregion

    #region Offer wall callbacks

    private void OnProviderOfferWallFail()
    {
        // The event fires before isDisplayed is cleared, so a handler that calls ShowOfferWall
        // straight away is still blocked.
        this.OnFailWhileShowingOfferWall();
        this.isDisplayed = false;
    }

    private void OnProviderOfferWallSuccess(int points)
    {
        this.OnEarnPointsByOfferWall(points);
        this.isDisplayed = false;
    }
    #endregion

    #region Video callbacks
    private void OnProviderVideoFailCache()
    {
        // A failed cache restarts caching through StartVideoCaching and leaves isDisplayed
        // unchanged.
        this.StartVideoCaching();
    }
    private void OnProviderVideoSuccessCache()
    {
        // A cache finishing for a pending show only clears the pending flag; otherwise the
        // callback is treated as the end of a display.
        if (this.manualCacheInProgress)
        {
            this.manualCacheInProgress = false;
        }
        else
        {
            this.isDisplayed = false;
        }
    }
    private void OnProviderVideoWatchSuccess(int points)
    {
        this.OnVideoWatchedSuccess(points);
        this.isDisplayed = false;
    }

    private void OnProviderVideoWatchCancelled()
    {
        // With the counter at 0 the cancel is reported and the display ends; otherwise
        // ManualCaching runs and isDisplayed stays true.
        if (manualCacheCounter == 0)
        {
            this.OnVideoWatchingCaneceled();
            this.isDisplayed = false;
        }
        else
        {
            this.ManualCaching();
        }
    }

    private void OnProviderVideoWatchFail()
    {
        this.OnFailWhileWathchingVideo();
        this.isDisplayed = false;
    }
    #endregion

    public void ShowOfferWall(string variant)
    {
        if (!this.isDisplayed)
        {
            this.isDisplayed = true;
            this.manualCacheCounter = 3;
            var actualAd = this.offerWalls[variant].GetAd();
            this.actualVariant = variant;
            // The offer wall's ad is not kept as the video: the next video of this variant is
            // taken from the video sequence.
            this.actualVideo = null;
            // MAX offer walls zero the counter, so a later video cancel is reported instead of
            // starting manual caching.
            if (actualAd.provider == ProvidersTagMapper.MAX)
            {
                this.manualCacheCounter = 0;
            }
            this.offerWallsProviders[actualAd.provider].ShowOfferWall(actualAd.variant);
        }
        else
        {
            return;
        }
    }

    /// <summary>
    /// Example: the first call for "a" finds actualVariant differs, resets, sets the pending flag
    /// and takes a new ad; if the provider has it cached, the ad is shown, otherwise the call
    /// returns and waits. Once the cache callback clears the flag, a repeat call shows the kept ad.
    /// With onlyManualCaching the guard is bypassed even during a display, and isDisplayed is left
    /// unchanged.
    /// </summary>
    public void ShowVideoForCoin(string variant, bool onlyManualCaching)
    {
        if (!this.isDisplayed || onlyManualCaching)
        {
            if (!onlyManualCaching)
            {
                this.isDisplayed = true;
            }

            this.manualCacheCounter = 3;

            if (this.actualVariant != variant)
            {
                this.actualVariant = variant;
                this.actualVideo = null;
                this.manualCacheInProgress = false;
            }

            if (this.actualVideo == null)
            {
                this.manualCacheInProgress = true;
                this.actualVideo = this.videoAds[variant].GetAd();
            }

            if (this.manualCacheInProgress && this.videoAdsProviders[this.actualVideo.provider].IsCached(this.actualVideo.variant))
            {
                this.manualCacheInProgress = false;
                this.videoAdsProviders[this.actualVideo.provider].ShowVideo(this.actualVideo.variant);
                return;
            }
            else
            {
                if (!this.manualCacheInProgress)
                {
                    this.videoAdsProviders[this.actualVideo.provider].ShowVideo(this.actualVideo.variant);
                    return;
                }
                else
                {
                    return;
                }
            }
        }
    }

    public void CacheVideo(string variant)
    {
        // Takes its ad from the sequence on its own, without touching actualVideo.
        var actualAd = this.videoAds[variant].GetAd();
        this.videoAdsProviders[actualAd.provider].Cache(actualAd.variant);
    }

    #region Sequence adders
    public void AddVideoAdsSequence(string variant, string sequence)
    {
        this.AddSequence(this.videoAds, variant, sequence);
    }
    public void AddOfferWallsSequence(string variant, string sequence)
    {
        this.AddSequence(this.offerWalls, variant, sequence);
    }

    private void AddSequence(Dictionary<string, AdSequenceReader> sequences, string variant, string sequenceString)
    {
        AdSequenceParser parser = new AdSequenceParser();

        // Replaces any reader already stored under this variant.
        sequences[variant] = new AdSequenceReader(
            parser.ParseSequence(sequenceString));
    }
    #endregion

    #region Sequence clearing

    public void ClearVideoAdsSequences()
    {
        // Show calls for cleared variants throw until a sequence is added again; actualVideo and
        // actualVariant are left as they are.
        this.videoAds.Clear();
    }

    public void ClearOfferWallsSequences()
    {
        this.offerWalls.Clear();
    }
    #endregion
}
