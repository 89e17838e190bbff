using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class BubblesManager : MonoBehaviour {
	
	private const int spawnAfterTicket = 30;   

	public delegate void AdAction();
	public event AdAction WasFinishedEvent;

	public List<BubbleAd> bubbles;
	public Camera bubbleCamera;
    private bool bubbleHitted = false;
    private BubbleAd bubbleHit;
    private int maxBubbles;
    private BubbleCorner spawnPoint;
	private bool[,] collisionArray;
	private bool bubblesActive = false;
	private float shift = 0f;
	
    private int spawnTicket = 0;
	
	public int bubbleLayer = 9;
    public float touchStartTime = 0;
    public float touchClickStartTime = 0;
    public ICustomAdsProvider revmob;
    public ICustomAdsProvider chartboost;

	private Queue<string> tags;
    private bool waitForSpawn = false;

    #region DeviceAcceleration

	// LowPassKernelWidthInSeconds : determines the low pass filter of the likes of acceleration.
	// the higher this number, the less the acceleration vector will change over time.
	private static float LowPassKernelWidthInSeconds = 0;
	
	// LowPassFilterFactor : 
	// time interval / ( time interval + low pass kernel width in seconds )
	// tweaking this may be necessary to match your game object's mas.
	private static float AccelerometerUpdateInterval = 0;
	private static float LowPassFilterFactor = 0;
	
	// to calculate delta acceleration
	private bool detectAcceleration = false;
	// the low-pass filtered acceleration, kept from call to call
	private Vector3 acceleration_Smoothed = Vector3.zero;
	// the amount of acceleration that must be exceeded 
	// in order to induce the bounce sequence, tweak this to suit your needs
	private float force; 
	// end of acceleration method

    #endregion

	void CalculateDeltaAcceleration() {
        // Example: a kernel width of 0.05 gives 3 / 0.05 / 60 = 1.0. Float division by a width of
        // 0 yields positive infinity instead of throwing, and then no delta can reach it.
        force = 3.0f / LowPassKernelWidthInSeconds / 60.0f;

        // The delta is taken from the value smoothed by the earlier calls.
        Vector3 deltaFilteredAcceleration;
        deltaFilteredAcceleration = Input.acceleration - acceleration_Smoothed;
        acceleration_Smoothed = Vector3.Lerp(acceleration_Smoothed, Input.acceleration, LowPassFilterFactor);

        // Two-stage trigger: a previous call must have seen x reach half the force before a call
        // that reaches the full force shakes the bubbles.
        if (detectAcceleration) {
            // Only the positive x component is compared, so movement toward negative x never
            // triggers a shake.
            if (force <= deltaFilteredAcceleration.x)
            {
                ShakeBubbles();
            }
        }

        // Arms detection for the next call; it is cleared as soon as x falls below half the force.
        if (force / 2 <= deltaFilteredAcceleration.x) { detectAcceleration = true; }
        else { detectAcceleration = false; }
    }

	/// <summary>
	/// Inits the bubbles
	/// </summary>
	public void InitParameters(Queue<string> tagsSequence){
		// bubbles must be assigned before this call, since its Count is read as the bubble count.
		InitParameters (bubbles.Count, tagsSequence);
	}

    public void InitParameters(int bubblesCount, Queue<string> tagsSequence)
    {
		maxBubbles = bubblesCount;
		tags = tagsSequence;
		collisionArray = new bool[bubblesCount, bubblesCount];
	}

    public void StartBubbles()
    {
		bubblesActive = true;
		spawnTicket = 0;
		TrySpawnNewBubble();
	}

	/// <summary>
	/// hides all bubbles
	/// </summary>
    public void EndBubbles()
    {
		bubblesActive = false;
		foreach (BubbleAd bubble in bubbles)
			bubble.HideBubble();
		Debug.Log("BubblesManager: bubbles hidden");
	}

    private void  OnWasFinished()
    {
        if (WasFinishedEvent != null)
            WasFinishedEvent();
    }

    private void EndOfBubble(BubbleAd bubble)
    {
		ResetParams(bubble);
	}

	private void SpawnNewBubble(string tag){
		SpawnNewBubble(tag, false);
	}

	/// <summary>
	/// spawns new bubble
	/// </summary>
	/// <param name="tag">ad tag</param>
	private void SpawnNewBubble(string tag, bool adCached)
	{
		BubbleAd bubble = bubbles.Find(b => !b.gameObject.activeSelf);
		bubble.Init(tag, (Texture2D)Resources.Load(tag, typeof(Texture2D)));
		bool left = spawnPoint == BubbleCorner.left_top || spawnPoint == BubbleCorner.left_bottom;
		bool bottom = spawnPoint == BubbleCorner.left_bottom || spawnPoint == BubbleCorner.right_bottom;
		bubble.transform.position = bubbleCamera.ViewportToWorldPoint(new Vector3(left ? 0.1f : 0.9f, bottom ? 0.1f : 0.9f,
			transform.position.z - bubbleCamera.transform.position.z));
		bubble.ShowBubble();
	}

    public BubbleCorner SpawPoint { set { spawnPoint = value; } }

	/// <summary>
	/// reseting information about ad
	/// </summary>
	/// <param name="bubble"></param>
	private void ResetParams(BubbleAd bubble)
	{
		bubble.HideBubble();
	}

    private void TrySpawnNewBubble() {
		// A new bubble comes only while fewer than maxBubbles are shown; the tags take turns.
		if (bubbles.FindAll(b => b.gameObject.activeSelf).Count >= maxBubbles)
			return;
		string tag = tags.Dequeue();
		tags.Enqueue(tag);
		SpawnNewBubble(tag);
	}

    private void SpawnNewBubbleIfCached()
    {

	}

	// Use this for initialization
	void Awake () {
		foreach (BubbleAd bubble in bubbles)
			bubble.EndOfbubbleEvent += EndOfBubble;
	}
	
	public void BubbleHitted(BubbleAd bubble)
	{
		bubble.ClickBubble();
	}
	
	private void ShakeBubbles() {

	}
	
	// Update is called once per frame
	void Update () {
		if (!bubblesActive)
			return;
		GetInput();
		if (++spawnTicket >= spawnAfterTicket)
		{
			spawnTicket = 0;
			TrySpawnNewBubble();
		}
	}
	
	private void CheckBubbleCollision(BubbleAd bubble, int bubbleNumber)
	{

	}
	
	private void WallCollision(BubbleAd bubble)
	{

	}
	
	private void ResolveAllColision() {

	}

    private void GetInput()
    {
		if (Input.GetMouseButtonDown(0))
		{
			touchStartTime = Time.time;
			CreateRayCastOnBubbles();
		}
		if (Input.GetMouseButtonUp(0) && bubbleHitted)
		{
			bubbleHitted = false;
			BubbleHitted(bubbleHit);
		}
	}

    private void AdCached(string tag) {
	}

    private void AdFailedToCache(string tag) {
	}


    private void CreateRayCastOnBubbles()
    {
		RaycastHit hit;
		bubbleHitted = Physics.Raycast(bubbleCamera.ScreenPointToRay(Input.mousePosition), out hit, Mathf.Infinity, 1 << bubbleLayer);
		if (bubbleHitted)
			bubbleHit = hit.collider.GetComponent<BubbleAd>();
	}


}
