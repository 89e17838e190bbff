/*
 * Requests a replay thumbnail on Start and puts the result on a material: the loaded texture on
 * success, or a texture loaded from Resources at defaultTexturePath on error. Each handler removes
 * both subscriptions, so only the first answer is applied, and OnDestroy removes them if no answer
 * arrived.
 */
using UnityEngine;

public class LoadVideoReplayThumbnail : MonoBehaviour{

    public Material mat;
    public string defaultTexturePath;

    public LoadVideoReplayThumbnail(){
    }

    void Start()
    {
        VideoReplayManager.Instance.ThumbnailError += HandleThumbnailError;
        VideoReplayManager.Instance.ThumbnailLoaded += HandleThumbnailLoaded;

        VideoReplayManager.Instance.TakeThumbnail();
    }

    void OnDestroy()
    {
        VideoReplayManager.Instance.ThumbnailError -= HandleThumbnailError;
        VideoReplayManager.Instance.ThumbnailLoaded -= HandleThumbnailLoaded;
    }

    void HandleThumbnailLoaded(Texture2D thumbnail)
    {
        VideoReplayManager.Instance.ThumbnailError -= HandleThumbnailError;
        VideoReplayManager.Instance.ThumbnailLoaded -= HandleThumbnailLoaded;

        mat.mainTexture = thumbnail;
        Debug.Log("LoadVideoReplayThumbnail: thumbnail " + thumbnail.name + " " + thumbnail.width + "x" + thumbnail.height + " shown");
    }

    void HandleThumbnailError()
    {
        VideoReplayManager.Instance.ThumbnailError -= HandleThumbnailError;
        VideoReplayManager.Instance.ThumbnailLoaded -= HandleThumbnailLoaded;

        // Resources.Load returns null when no asset is at the path; the material then has no
        // texture, which the log line reports.
        mat.mainTexture = Resources.Load(defaultTexturePath) as Texture2D;
        Debug.Log("LoadVideoReplayThumbnail: no thumbnail, default texture " + defaultTexturePath + (mat.mainTexture == null ? " not found" : " shown"));
    }
}
