using UnityEngine;

public class BubbleAd : MonoBehaviour {

	public delegate void BubbleAction(BubbleAd bubble);
	public event BubbleAction EndOfbubbleEvent;

	public const float START_SPEED = 0.2f;
    public static bool ICON_PHYSICS_ON = false;

	private const float animSpeed = 1.0f;
	private const float accelearate = 0.99f;
	private float maxIconShift;
	public GameObject icon;
	int wallCollisionCount = 0;
	private float speed;

	public bool bounce;
	private bool move;
	private string tagAd;
	
	private int scaleUpId;
	private int scaleDownId;
	
	private bool show;
	private int showStep;

	private bool following;
	private bool clicked;
	
	public bool HaveWallCollision{set{ wallCollisionCount = value? 0: 1;}}
	/// <summary>
	/// Write-only, and the assigned value is ignored: any assignment scales the bubble to 2 in x
	/// and y (z stays 1) and shrinks the icon to zero, both over animSpeed seconds with elastic
	/// ease-out.
	/// </summary>
	public bool IsFollow { set {
			// Cancels only the bubble's own tweens; tweens already running on icon continue
			// alongside the new one.
			LeanTween.cancel(gameObject);
			// The id is kept so this tween can be recognised later.
			scaleUpId = LeanTween.scale(gameObject, new Vector3(2.0f, 2.0f, 1.0f), animSpeed).setEase(LeanTweenType.easeOutElastic).id;
			LeanTween.scale(icon, Vector3.zero, animSpeed).setEase(LeanTweenType.easeOutElastic);
		} }
	private void OnEndOfBubble(BubbleAd bubble) { if (EndOfbubbleEvent != null) EndOfbubbleEvent(bubble); }

	public void Init(string tagAd, Texture2D tex)
    {
		this.tagAd = tagAd;
		icon.renderer.material.mainTexture = tex;
	}
	
	// Update is called once per frame
	void Update () {

	}

	public void SaveLastPosition()
    {

	}
	
	/// <summary>
	/// checks stress. Just for ad of ad database Stress
	/// </summary>
	public void CheckStress()
    {

	}
		
	/// <summary>
	/// moves this instance.
	/// </summary>
	public void Move () {

	}
	
	/// <summary>
	/// Continues the moving.
	/// </summary>
	public void ContinueMoving () {

	}
	
	/// <summary>
	/// Follow the specified position
	/// </summary>
	public void Follow(Vector3 follow)
    {

	}

	/// <summary>
	/// Moves the icon.
	/// </summary>
    public void MoveIcon()
    {

	}
	
	private void EndOfAnim(int id){
		
	}
	
	/// <summary>
	/// When clicked or touched.
	/// </summary>
	public void ClickBubble()
    {
		clicked = true;
		Debug.Log("BubbleAd: " + name + " (" + tagAd + ") touched");
		OnEndOfBubble(this);
	}
	
	/// <summary>
	/// Bounce the specified direction.
	/// </summary>
	public void Bounce(Vector2 direction)
    {

	}

	/// <summary>
	/// try movment
	/// </summary>
	public void BubbleBounce(float speed, Vector3 direction)
    {

	}

	private void SetScaleParams()
    {

	}

	public void ShowBubble()
    {
		show = true;
		gameObject.SetActive(true);
		Debug.Log("BubbleAd: " + name + " shows " + tagAd);
	}
	
	public void HideBubble(){
		show = false;
		gameObject.SetActive(false);
	}
	
}
