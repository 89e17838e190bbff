/// <summary>
/// Valvitix banner.
/// </summary>
using UnityEngine;

/// <summary>
/// Ad component whose Awake points the shared static instance at the scene object named
/// ValvitixSingleton, which may be a different component than this one.
/// </summary>
public partial class ValvitixBanner : MonoBehaviour {
	public enum InterestitialProvider {
		AM,
		RM,
		CB,
		PH,
		IA,
		MP,
		MM,
		BP,
		AL,
		whatever,
		Amazon,
		// The names the Amazon manager uses for AM and CB.
		AdMob = AM,
		Chartboost = CB
	}
	public InterestitialProvider interestitialProvider;

	public Camera ValvitixCamera;
	public GameObject ValvitixFullScreenBanner;
	public GameObject ValvitixSmallBanner;
	public GameObject ValvitixSmallBannerTopLeftPoint;
	public GameObject ValvitixCloseButton;
	public GameObject ValvitixScreen;
	public GameObject TopLeftPoint;
	public GameObject Lights;
	public RevMob revmob;

	public delegate void ValvitixBannerDelegate();
	public event ValvitixBannerDelegate EndOfFullscreenAdEvent;

	private static ValvitixBanner instance;

	public const string FULLSCREEN_PREFIX = "FullScreen_";
	public const string BANNER_PREFIX = "Banner_";

	bool buttonHitted = false;
	public bool ValvitixBannersOn = false;
	public string ValvitixPopUpTitle;
	public string ValvitixPopUpText;
	public enum DeviceType {
		IPAD2,
		IPAD3,
		IPHONE3GS,
		IPHONE4
	}
	private float actWidth;
	private float actHeight;
	/// <summary>
	/// Reference resolutions in pixels, width by height, one pair per device family.
	/// </summary>
	private const float IPAD_WIDTH = 1024.0f;
	private const float IPAD_HEIGHT = 768.0f;
	private const float IPHONE_WIDTH = 480.0f;
	private const float IPHONE_HEIGHT = 320.0f;
	private int bannerCounter = 0;
	private int fullscreenCounter = 0;
	public const int maxFullscreen = 9;
	public const int maxBanners = 5;

	public string moreScreenSeqString;
	public string backgroundSeqString;
	public string mainMenuSeqString;

	private int[] moreScreenSeq;
	private int[] backgroundSeq;
	private int[] mainMenuSeq;

	private int moreScreenSeqPos=0;
	private int backgroundSeqPos=0;
	private int mainMenuSeqPos=0;

	public enum SEQ_TYPE {
		MORE_SCREEN,
		MAIN_MENU,
		BACKGROUND,
	}


	public DeviceType actDeviceType;
	private enum TYPE {
		FULLSCREEN,
		BANNER,
		POP_UP
	}

	public bool landscapeOrientation = false;

	public BubblesManager bubbleManager;

	private void OnEndOfFullscreenAd() { if (EndOfFullscreenAdEvent != null) EndOfFullscreenAdEvent(); }
	
	// Use this for initialization
	void Awake () {
		// Without a ValvitixSingleton object, instance stays unset and only a warning is logged;
		// nothing else stops.
		if(GameObject.Find("ValvitixSingleton")) {
			instance = GameObject.Find("ValvitixSingleton").GetComponent<ValvitixBanner>();
		} else {
			Debug.LogWarning("No ValvitixSingleton object found. Please add it to the scene");
		}

		// All device and screen setup is skipped when no camera is assigned: the screen is not
		// moved and SetBanners is not called.
		if(ValvitixCamera != null){
			// Defaults to IPAD2 and switches to IPAD3 when the screen is at least 1200 pixels
			// wide, before DiscoverDeviceType runs.
			actDeviceType = DeviceType.IPAD2;
			if(Screen.width >= 1200){
				actDeviceType = DeviceType.IPAD3;
			}
			DiscoverDeviceType();

			SetScreenSize();
			// Runs after SetScreenSize and pushes the screen along z by 1.05 times the screen
			// height, e.g. 768 pixels high moves it 806.4 units.
			ValvitixScreen.transform.position += new Vector3(0.0f,0.0f,Screen.height*1.05f);
			SetBanners(ValvitixBannersOn);
		}

	}

	void Update () {
	}

	/// <summary>
	/// Loads the graphics. According to type of component, banner or full screen banner.
	/// </summary>
	private void LoadGraphics(TYPE actType, int number){

	}

	private void SetFullScreenBkg() {

	}

	public void ShowFullScreen() {

	}

	public void ShowSmallBanner() {

	}

	public void ShowSmallBannerWithSpecificPosition(float left, float top, float width, float height) {

	}

	public void HideSmallBanner() {

	}

	public void ShowPopUp() {

	}


	public void Sequencer() {

	}

	private void SetScreenSize () {

	}
	
	private void SetBanners(bool status){

	}

	private void CloseButtonClicked() {

	}

	private void BannerClicked(){

	}

	public void LightsOn(){

	}

	public void LightsOff() {

	}

	public void UpdateSequences  (){

	}

	public void SeqAction(SEQ_TYPE actType) {

	}

	private void SeqAction(SEQ_TYPE actType, int actPos, int[] intSeq) {

	}
	
	public void DiscoverDeviceType (){

	}

	public void CreateRayCastOnButton (){

	}
}
