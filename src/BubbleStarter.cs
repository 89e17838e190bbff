using UnityEngine;

public class BubbleStarter : MonoBehaviour {

    private static BubbleStarter instance = null;	

	public BubbleCorner spawnPoint;
	
	private Rect guiRect;
	
	private bool starterActive = false;
	private Camera bubbleCamera;
	
    private GUISkin skin;
	private bool isShowed = false;
	
    /// <summary>
    /// RaycastHit is a struct, so this gives the same default value as having no initialiser.
    /// </summary>
    private RaycastHit hitField = new RaycastHit();
	private Ray myray;
	private BubbleAd bubbleHit = null;

    public static void ShowStarter()
    {
		// instance must be set before this is called; while it is null, the call throws
		// NullReferenceException.
		instance.isShowed = true;

	}

    public static void HideStarter()
    {
		instance.isShowed = false;

	}
	
	// Use this for initialization
	void Start () {


	}

	private void WaitForPluginManager()
	{

	}

    private void SpawnNewBubble(Texture2D tex)
    {

	}
	
	// Update is called once per frame
	void Update () {

	}

    private void ActivateStarter()
    {

	}

    private void DeactivateStarter()
    {

	}
	
	void OnGUI()
	{

        }
	
}
