/*
 * Turns a tap on this object into showing or hiding the interactive bubble ads. Start registers
 * the single instance, then checks once a second until the plugin manager reports it is
 * initialized, and only then lets Update react to touches. Each click on this object's own
 * collider flips the state. Activating hands the spawn corner to the scene's BubblesManager and
 * asks the plugin manager to show the ad; deactivating asks it to hide.
 */
using UnityEngine;

public class BubbleStarter : MonoBehaviour {

    private static BubbleStarter instance = null;	

	public BubbleCorner spawnPoint;
	
	private Rect guiRect;
	
	private bool starterActive = false;
	private Camera bubbleCamera;
	
    private GUISkin skin;
	private bool isShowed = false;
	
    private RaycastHit hitField = new RaycastHit();
	private Ray touchRay;
	private BubbleAd bubbleHit = null;

    /// <summary>
    /// Both static toggles go through instance, so they can be called only after Start has run;
    /// they gate Update's touch handling.
    /// </summary>
    public static void ShowStarter()
    {
		instance.isShowed = true;

	}

    public static void HideStarter()
    {
		instance.isShowed = false;

	}
	
	// Use this for initialization
	void Start () {
		instance = this;
		bubbleCamera = Camera.main;
		WaitForPluginManager();
	}

	private void WaitForPluginManager()
	{
		// The starter takes touches once the plugin manager can show the bubbles.
		if (PluginManager.Instance() != null && PluginManager.Instance().IsPluginInited)
			ShowStarter();
		else
			Invoke("WaitForPluginManager", 1f);
	}

    private void SpawnNewBubble(Texture2D tex)
    {

	}
	
	// Update is called once per frame
	void Update () {
		if (!isShowed || !Input.GetMouseButtonDown(0))
			return;
		touchRay = bubbleCamera.ScreenPointToRay(Input.mousePosition);
		// Only a hit on this same object's collider counts; a tap on any other collider or on
		// empty space changes nothing.
		if (Physics.Raycast(touchRay, out hitField) && hitField.collider.gameObject == gameObject)
		{
			if (starterActive)
				DeactivateStarter();
			else
				ActivateStarter();
		}
	}

    private void ActivateStarter()
    {
		starterActive = true;
		Debug.Log("BubbleStarter: starts the bubbles");
		((BubblesManager)FindObjectOfType(typeof(BubblesManager))).SpawPoint = spawnPoint;
		PluginManager.ShowInteractiveAd();
	}

    private void DeactivateStarter()
    {
		starterActive = false;
		Debug.Log("BubbleStarter: hides the bubbles");
		PluginManager.HideInteractiveAd();
	}
	
	void OnGUI()
	{

        }
	
}
