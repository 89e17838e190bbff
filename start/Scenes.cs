// The scene builders: what each scene of the game holds (objects, components, inspector values).
// No game logic lives here.
using System;
using Settings;
using UnityEngine;

namespace Start
{
	public static class Scenes
	{
		/// <summary>The port of the content server on 127.0.0.1, which the configs' and scenes' URLs name.</summary>
		public const int ServerPort = 8765;

		/// <summary>The store the Init scene's plugin manager sells through (its inspector value).</summary>
		public static Config.StoreType StoreType = Config.StoreType.GOOGLE;

		/// <summary>The scene the game starts with.</summary>
		public const string First = "Init";

		public static void Register()
		{
			Engine.RegisterScene("Init", Init);
			Engine.RegisterScene("MainMenu", MainMenu);
			Engine.RegisterScene("Level", Level);
			Engine.RegisterScene("WWWLevel", WWWLevel);
			Engine.RegisterScene("DebugLevel", DebugLevel);
			Engine.RegisterScene("Demo", Demo);
			Engine.RegisterScene("City", City);
			Engine.RegisterScene("LevelBuilder", LevelBuilder);
			// The project's layers.
			LayerMask.Define("Waypoint", 8);
			LayerMask.Define("EndGameArea", 9);
			LayerMask.Define("WarningArea", 10);
			LayerMask.Define("Car", 11);
			LayerMask.Define("CameraSettings", 12);
			LayerMask.Define("Bubble", 13);
			Engine.RegisterPrefab(LevelDataManager.vehiclePlacementID, VehiclePlacementPrefab);
			Engine.RegisterPrefab("Elements/Waypoint", WaypointPrefab);
			Engine.RegisterPrefab("Elements/EndZone", EndZonePrefab);
			Engine.RegisterPrefab("Elements/CameraZone", CameraZonePrefab);
			Engine.RegisterPrefab("Elements/Obstacle", () => ObstaclePrefab<Obstacle>("Obstacle", 2).gameObject);
			Engine.RegisterPrefab("Elements/Barrier", BarrierPrefab);
			Engine.RegisterPrefab("Elements/Mine", MinePrefab);
			Engine.RegisterPrefab("Elements/ParkingZone", ParkingZonePrefab);
			Engine.RegisterPrefab("Elements/Bridge", BridgePrefab);
			Engine.RegisterPrefab("Effects/MineExplosion", MineExplosionPrefab);
			Engine.RegisterPrefab("Scenery/Building", BuildingPrefab);
			Engine.RegisterPrefab("Scenery/Trees", TreesPrefab);
			foreach (VehicleType type in Enum.GetValues(typeof(VehicleType)))
			{
				VehicleType vehicleType = type;
				Engine.RegisterPrefab(LevelDataManager.carFolder + vehicleType, () => VehiclePrefab(vehicleType));
			}
		}

		static GameObject Child(GameObject parent, string name, float x, float y)
		{
			GameObject child = new GameObject(name);
			child.transform.SetParent(parent == null ? null : parent.transform, false);
			child.transform.localPosition = new Vector3(x, y, 0);
			return child;
		}

		/// <summary>A touch button: its collider and the Button (or a subclass) that takes the touches.</summary>
		static T Button<T>(GameObject parent, string name, float x, float y) where T : Button
		{
			GameObject go = Child(parent, name, x, y);
			go.AddComponent<BoxCollider>().size = new Vector3(2, 1, 1);
			return go.AddComponent<T>();
		}

		static TCommand Command<TCommand>(Button button) where TCommand : ButtonCommand
		{
			TCommand command = button.gameObject.AddComponent<TCommand>();
			command.button = button;
			return command;
		}

		static TCommand SwitchCommand<TCommand>(SwitchButton button) where TCommand : SwitchButtonCommand
		{
			TCommand command = button.gameObject.AddComponent<TCommand>();
			command.button = button;
			return command;
		}

		/// <summary>The boot scene: the application's root, the plugin manager, the application's initialisation and the load of the menu.</summary>
		static void Init()
		{
			GameObject application = new GameObject("ApplicationManager");
			application.AddComponent<DontDestroyOnLoad>();
			GameObject guiCamera = Child(application, "GUICamera", 0, 0);
			guiCamera.tag = "MainCamera";
			guiCamera.transform.localPosition = new Vector3(0, 0, -10);
			Camera camera = guiCamera.AddComponent<Camera>();
			camera.orthographic = true;
			camera.orthographicSize = 5;
			application.AddComponent<AudioSource>().loop = true;
			GameObject effects = Child(application, "Effects", 0, 0);
			effects.AddComponent<AudioSource>();
			effects.AddComponent<AudioSource>();
			application.AddComponent<AudioManager>();
			ApplicationManager applicationManager = application.AddComponent<ApplicationManager>();
			applicationManager.cameraManager = new CameraManager { CameraGUI = camera };
			applicationManager.localizationDatabase = "Localization";
			application.AddComponent<ChangeQualitySettings>();
			application.AddComponent<SetFPS>();

			GameObject pluginManager = new GameObject("PluginManager");
			pluginManager.AddComponent<DontDestroyOnLoad>();
			P31PluginManager manager = pluginManager.AddComponent<P31PluginManager>();
			manager.AppId = "-1";
			manager.StoreType = StoreType;
			manager.FileExtenstionCode = "Scores";
			pluginManager.AddComponent<RespawnLabel>();
			pluginManager.AddComponent<CustomPluginAgent>();

			GameObject statistics = new GameObject("GameStatistics");
			statistics.AddComponent<DontDestroyOnLoad>();
			statistics.AddComponent<StatisticsManager>();
			statistics.AddComponent<AchievementManager>();
			statistics.AddComponent<ApplicationStartsCounter>();
			statistics.AddComponent<IAP.StoreManager>();
			statistics.AddComponent<AdManager>();

			// The come-back reminder, and the quotes on Monday, Wednesday and Friday at 18:30.
			GameObject notifications = new GameObject("LocalNotifications");
			notifications.AddComponent<DontDestroyOnLoad>();
			notifications.AddComponent<LocalNotifications>();
			NotificationWithQuotes quotes = notifications.AddComponent<NotificationWithQuotes>();
			quotes.days = "MON-WED-FRI";
			quotes.hours = 18;
			quotes.minutes = 30;

			GameObject initialization = new GameObject("ApplicationInitialization");
			initialization.AddComponent<ApplicationInitialization>();
			initialization.AddComponent<LoadSceneAfterInit>().sceneName = "MainMenu";
		}

		/// <summary>The main menu: settings switches, then game mode, vehicle and difficulty.</summary>
		static void MainMenu()
		{
			new GameObject("TouchDispatcher").AddComponent<ObserverTouchDispatcher>();
			new GameObject("PromptHandler").AddComponent<PromptHandler>();
			Command<MenuBackCommand>(Button<Button>(null, "BackButton", 5.5f, 4));

			GameObject menus = new GameObject("Menus");

			GameObject main = Child(menus, "MainMenu", 0, 0);
			main.AddComponent<Menu>();
			// The title, clear until AnimMaster fades it in when the menu first shows.
			GameObject title = Child(main, "MenuTitle", 0, 3.5f);
			title.AddComponent<SpriteRoot>().color = new Color(1, 1, 1, 0);
			MenuFade fade = main.AddComponent<MenuFade>();
			fade.target = title;
			fade.toAlpha = 1;
			fade.time = 100;
			Button play = Button<Button>(main, "PlayButton", -3, 2);
			Child(play.gameObject, "PlaySound", 0, 0).AddComponent<ButtonSound>().sound = Sound.Button;
			OpenMenuWithPlacementCommand openModes = Command<OpenMenuWithPlacementCommand>(play);
			openModes.menuName = "ModeMenu";
			openModes.enabledMenuPosition = OffscreenPlacement.Right;
			openModes.disabledMenuPosition = OffscreenPlacement.Left;
			ToggleMenuOnTopCommand settings = SwitchCommand<ToggleMenuOnTopCommand>(Button<SwitchButton>(main, "SettingsButton", 0, 2));
			settings.button.state = false;
			settings.menuName = "SettingsMenu";
			settings.reactOnMenuOpen = true;
			Command<OpenURLCommand>(Button<Button>(main, "MoreGamesButton", 3, 2)).url = "http://127.0.0.1/moregames";
			Command<OpenMenuOnTopCommand>(Button<Button>(main, "ShopButton", 3, 0)).menuName = "ShopMenu";

			SwitchButton sound = Button<SwitchButton>(main, "SoundSwitch", -3, 0);
			SwitchObjectCommand soundIcon = SwitchCommand<SwitchObjectCommand>(sound);
			soundIcon.stateOn = Child(sound.gameObject, "SoundOnIcon", 0, 0);
			soundIcon.stateOff = Child(sound.gameObject, "SoundOffIcon", 0, 0);
			soundIcon.stateOff.SetActive(false);
			AudioSwitchButtonCommand soundCommand = SwitchCommand<AudioSwitchButtonCommand>(sound);
			soundCommand.pref = PrefNames.Sound;
			soundCommand.valueOn = 1;
			SwitchButton music = Button<SwitchButton>(main, "MusicSwitch", 0, 0);
			AudioSwitchButtonCommand musicCommand = SwitchCommand<AudioSwitchButtonCommand>(music);
			musicCommand.pref = PrefNames.Music;
			musicCommand.valueOn = 1;
			CaptionedSwitchButtonCommand musicCaption = SwitchCommand<CaptionedSwitchButtonCommand>(music);
			musicCaption.stateCaption = new[] { new LocalizedString("music_on"), new LocalizedString("music_off") };
			musicCaption.fonts = Child(music.gameObject, "MusicCaption", 0, 0).AddComponent<exSpriteFont>();

			GameObject settingsMenu = Child(menus, "SettingsMenu", 0, 0);
			settingsMenu.AddComponent<Menu>();
			Command<CloseMenuCommand>(Button<Button>(settingsMenu, "CloseSettingsButton", 3, 4)).menuName = "SettingsMenu";
			PrefSwitch(settingsMenu, "TiltSwitch", -3, 4, PrefNamesInt.SteeringType);
			PrefSwitch(settingsMenu, "LeftHandSwitch", 0, 4, PrefNamesInt.SteeringHand);
			Command<OpenAchievementsCommand>(Button<Button>(settingsMenu, "AchievementsButton", -3, 3));
			Command<OpenLeaderbordsCommand>(Button<Button>(settingsMenu, "LeaderboardsButton", 0, 3));

			// The shop: the debug control that buys all levels, and the restore of earlier purchases.
			GameObject shop = Child(menus, "ShopMenu", 0, 0);
			shop.AddComponent<Menu>();
			Child(shop, "Unlock", 0, 0);
			shop.AddComponent<GUIUnlockAll>();
			Command<RestorePurchaseCommand>(Button<Button>(shop, "RestoreButton", 3, -2));
			Command<CloseMenuCommand>(Button<Button>(shop, "CloseShopButton", 3, -4)).menuName = "ShopMenu";

			GameObject modes = Child(menus, "ModeMenu", 0, 0);
			modes.AddComponent<Menu>();
			ScreenEdgeAnimation slide = modes.AddComponent<ScreenEdgeAnimation>();
			slide.animationParameters = new GameObjectMovementAnimation.AnimationParamters { time = 0.5f, ease = Ease.EaseOutQuad };
			ModeButton(modes, "ConcordMode", -3, -2, GameMode.AirPlane_Concord);
			ModeButton(modes, "BoeingMode", 0, -2, GameMode.AirPlane_Boeing);
			ModeButton(modes, "ClassicMode", 3, -2, GameMode.Classic);

			GameObject vehicles = Child(menus, "VehicleMenu", 0, 0);
			vehicles.AddComponent<Menu>();
			VehicleButton(vehicles, "ConcordButton", -3, -4, VehicleType.AirPlane_concord);
			VehicleButton(vehicles, "BoeingButton", 0, -4, VehicleType.AirPlane_boeing);
			VehicleButton(vehicles, "VanButton", 3, -4, VehicleType.Van);
			VehicleButton(vehicles, "SportsCarButton", -3, -1, VehicleType.Sports_Car);

			GameObject difficulties = Child(menus, "DifficultyMenu", 0, 0);
			difficulties.AddComponent<Menu>();
			DifficultyButton(difficulties, "NormalButton", 3, -2, GameDifficulty.Normal);
			DifficultyButton(difficulties, "KidsButton", 3, -4, GameDifficulty.Kids);

			GameObject levels = Child(menus, "LevelMenu", 0, 0);
			levels.AddComponent<Menu>();
			levels.AddComponent<LevelList>();
			levels.AddComponent<HandleLevelsUnlockIAP>();
			Command<LoadLevelCommand>(Button<Button>(levels, "Level1Button", -3, -2)).levelName = "Level1";
			Command<LoadLevelCommand>(Button<Button>(levels, "Level2Button", 0, -2)).levelName = "Level2";
			Command<LoadLevelCommand>(Button<Button>(levels, "Level3Button", 3, -2)).levelName = "Level3";

			menus.AddComponent<MenuManager>().startMenu = "MainMenu";

			// The promo panel, hidden until the debug control shows it.
			Child(null, "PromoPanel", 0, 0);
			new GameObject("ShowPromo").AddComponent<GUIShowPromo>();

			VipClubLander();
			BubbleAds();
			MenuAnimations();
		}

		/// <summary>
		/// The menu's animations: AnimMaster, which runs the fades; the clouds, whose two quads'
		/// UVs drift over 60 s; the logo, turning once a second and swelling by a tenth every 2 s.
		/// </summary>
		static void MenuAnimations()
		{
			new GameObject("AnimMaster").AddComponent<AnimMaster>();
			GameObject clouds = Child(null, "MenuClouds", 0, 2);
			Vector2[] quad = { new Vector2(0, 0), new Vector2(1, 0), new Vector2(0, 1), new Vector2(1, 1) };
			clouds.AddComponent<MeshFilter>().sharedMesh = new Mesh { name = "Clouds", vertices = new Vector3[8], uv = new[] { quad[0], quad[1], quad[2], quad[3], quad[0], quad[1], quad[2], quad[3] } };
			clouds.AddComponent<CloudsAnim>().animationTime = 60;
			LoopingAnimation logo = Child(null, "MenuLogo", -5, 3.5f).AddComponent<LoopingAnimation>();
			logo.animationAspects = new AnimationAspects { animateRotation = true, animateScale = true };
			logo.rotation = 1;
			logo.rotationTime = 1;
			logo.scaleVariation = 0.1f;
			logo.scaleTime = 2;
			logo.playOnStart = true;
		}

		/// <summary>
		/// The incentive lander with the VIP club's e-mail page at the left edge: the e-mail text,
		/// the field, the send button with its border and caption, and the skip button. The club's
		/// server is the local stand-in.
		/// </summary>
		static void VipClubLander()
		{
			GameObject lander = new GameObject("IncentLander");
			lander.AddComponent<ElvoVik.IncentsLander.IncentLandManager>();
			GameObject page = Child(lander, "VipPage", 0, 0);
			VipClub vip = Child(page, "VipClub", 0, 0).AddComponent<VipClub>();
			vip.textMail = Child(vip.gameObject, "VipMailText", -6, 3.5f).AddComponent<exSpriteFont>();
			vip.textField = Button<Button>(vip.gameObject, "VipTextField", -6, 2.5f);
			vip.sendButton = Button<Button>(vip.gameObject, "VipSendButton", -6, 1);
			vip.sendBorder = vip.sendButton.gameObject.AddComponent<exSpriteBorder>();
			vip.sendFont = Child(vip.sendButton.gameObject, "VipSendCaption", 0, 0).AddComponent<exSpriteFont>();
			vip.sendFont.text = "Send";
			vip.skipButton = Button<Button>(vip.gameObject, "VipSkipButton", -6, -0.5f);
			vip.maxTextWidth = 24;
			vip.vipCheckUrl = VipServer.Address + "/files/ads-supplements/vip.php";
			vip.url = VipServer.Address + "/files/ads-supplements/vip_mailer_listener.php?confirm=1&jkid=";
		}

		/// <summary>
		/// The bubble ads: their starter in the lower left corner, touched to start and to hide them, and
		/// the manager with its three bubbles, which rise from the lower right corner.
		/// </summary>
		static void BubbleAds()
		{
			GameObject starter = Child(null, "BubbleStarter", -6, -4.3f);
			starter.AddComponent<BoxCollider>();
			starter.AddComponent<BubbleStarter>().spawnPoint = BubbleCorner.right_bottom;
			GameObject bubbles = new GameObject("Bubbles");
			BubblesManager manager = bubbles.AddComponent<BubblesManager>();
			manager.bubbleCamera = Camera.main;
			manager.bubbleLayer = LayerMask.NameToLayer("Bubble");
			manager.bubbles = new System.Collections.Generic.List<BubbleAd> { Bubble(bubbles, "Bubble1"), Bubble(bubbles, "Bubble2"), Bubble(bubbles, "Bubble3") };
		}

		/// <summary>A bubble, hidden until it is shown: its collider, its icon and its rise of one unit a second.</summary>
		static BubbleAd Bubble(GameObject parent, string name)
		{
			GameObject go = Child(parent, name, 0, 0);
			go.layer = LayerMask.NameToLayer("Bubble");
			go.AddComponent<BoxCollider>().size = new Vector3(0.4f, 0.4f, 0.4f);
			BubbleAd bubble = go.AddComponent<BubbleAd>();
			bubble.icon = Child(go, name + "Icon", 0, 0);
			bubble.icon.AddComponent<Renderer>();
			go.AddComponent<BubbleMovment>().speed = 1;
			go.SetActive(false);
			return bubble;
		}

		/// <summary>A setting switch: on is 1 in the pref, off 0.</summary>
		static void PrefSwitch(GameObject menu, string name, float x, float y, PrefNamesInt pref)
		{
			SwitchButton button = Button<SwitchButton>(menu, name, x, y);
			button.state = false;
			SwitchCommand<PrefSwitchButtonCommand>(button).pref = pref;
		}

		static void ModeButton(GameObject menu, string name, float x, float y, GameMode mode)
		{
			Button button = Button<Button>(menu, name, x, y);
			Command<SetGameModeCommand>(button).gameMode = mode;
			Command<OpenMenuCommand>(button).menuName = "VehicleMenu";
		}

		static void VehicleButton(GameObject menu, string name, float x, float y, VehicleType vehicle)
		{
			Button button = Button<Button>(menu, name, x, y);
			Command<SetVehicleTypeCommand>(button).vehicleType = vehicle;
			Command<OpenMenuCommand>(button).menuName = "DifficultyMenu";
		}

		static void DifficultyButton(GameObject menu, string name, float x, float y, GameDifficulty difficulty)
		{
			Button button = Button<Button>(menu, name, x, y);
			Command<SetGameDifficultyCommand>(button).gameDifficulty = difficulty;
			Command<OpenMenuCommand>(button).menuName = "LevelMenu";
		}

		/// <summary>The level scene of the web build: the level scene with the loader that downloads the chosen level from the level URL and plays it.</summary>
		static void WWWLevel()
		{
			Level();
			new GameObject("WWWLevelLoading").AddComponent<GUIWWWLevelLoading>();
		}

		/// <summary>
		/// The level scene of the developers' build: the level scene with its debug object (the
		/// debug GUIs), the debug manager and the objects those GUIs name: the fence they scale,
		/// the AI test object, the outlined object, and the main camera's audio and controller.
		/// </summary>
		static void DebugLevel()
		{
			Level();
			new GameObject("DebugManager").AddComponent<DebugManager>().enabledCategories = new[] { "Core" };
			new GameObject("mr_fence_cutted");
			new GameObject("AIControlertest");
			GameObject outline = new GameObject("outline");
			outline.AddComponent<MeshRenderer>().material.SetFloat("Outline Width", 2);
			Camera.main.gameObject.AddComponent<AudioSource>();
			Camera.main.gameObject.AddComponent<GlobalCameraController>();
			GameObject debug = new GameObject("Debug");
			debug.AddComponent<GUITimeScale>();
			debug.AddComponent<GUIDisplayLevelSettings>();
			debug.AddComponent<GUIObjectEnabler>().gameObjects = new[] { GameObject.Find("Controls"), GameObject.Find("Sky") };
			debug.AddComponent<GUISetShaders>();
			debug.AddComponent<GUITestController>();
		}

		/// <summary>The demo scene: the engine starter's buttons, the demo window and menu, the state machine.</summary>
		static void Demo()
		{
			GameObject demo = new GameObject("Demo");
			demo.AddComponent<Starter>();
			demo.AddComponent<DemoScene>();
			demo.AddComponent<MenuButtonDemo>();
			demo.AddComponent<SimpleFSM>();
		}

		/// <summary>The scene a level is played in: the managers of the game, its menus and the player's input.</summary>
		static void Level()
		{
			// The finish buttons wake before the menu manager closes their menu; the hint box after it.
			GameObject menus = new GameObject("Menus");
			GameObject finish = Child(menus, "FinishMenu", 0, 0);
			finish.AddComponent<GameMenu>();
			Command<LoadNextLevelCommand>(Button<Button>(finish, "NextButton", -3, -2));
			Command<RetryLevelCommand>(Button<Button>(finish, "RetryButton", 0, -2));
			// The recorded run: its replay, its sharing and its thumbnail.
			Command<PlayLastVideoCommand>(Button<Button>(finish, "ReplayButton", 3, -2));
			Command<ShareLastVideoCommand>(Button<Button>(finish, "ShareButton", 3, -3.5f));
			LoadVideoReplayThumbnail thumbnail = Child(finish, "VideoThumbnail", 0, 1).AddComponent<LoadVideoReplayThumbnail>();
			thumbnail.mat = new Material();
			thumbnail.defaultTexturePath = "VideoReplay/DefaultThumbnail";
			Child(menus, "PauseMenu", 0, 0).AddComponent<Menu>();
			menus.AddComponent<MenuManager>().startMenu = "HudMenu";
			GameObject hud = Child(menus, "HudMenu", 0, 0);
			hud.AddComponent<Menu>();
			CameraButtons(Child(hud, "CameraButtons", 0, 0));
			// The free camera's touch area over the play view, between the camera buttons and the
			// controls; it lies just before the GUI camera, clear of the level's objects.
			CameraFreeMove freeCamera = Button<CameraFreeMove>(hud, "FreeCameraArea", 0, 0.5f);
			freeCamera.transform.localPosition = new Vector3(0, 0.5f, -9.5f);
			freeCamera.GetComponent<BoxCollider>().size = new Vector3(6, 3, 0.5f);
			GameObject hint = Child(hud, "Hint", 0, 4);
			HintsBox hints = hint.AddComponent<HintsBox>();
			hints.hintFont = hint.AddComponent<exSpriteFont>();

			GameObject game = new GameObject("GameManager");
			GameManager manager = game.AddComponent<GameManager>();
			manager.finishMenuName = "FinishMenu";
			manager.levelURL = "http://127.0.0.1:" + ServerPort + "/levels/";
			game.AddComponent<WaypointManager>().activeWaypointVisuals = WaypointMarker();
			manager.levelSettingsModifier = new LevelSettingsModifierManager { kidsTimeMultiplier = 2, funTimeMultiplier = 1.5f, babyTimeMultiplier = 3 };
			MineManager mines = game.AddComponent<MineManager>();
			mines.prefab = (GameObject)Resources.Load("Effects/MineExplosion");
			mines.addForce = true;
			game.AddComponent<GameFinishMonitor>();
			game.AddComponent<PauseManager>().menuName = "PauseMenu";
			game.AddComponent<PlayerInput>();
			game.AddComponent<ObserverTouchDispatcher>();
			game.AddComponent<RecordGame>();
			// The ghost car that replays the level's last finished run, with its two front wheels.
			GameObject ghostCar = new GameObject("GhostCar");
			Ghost ghost = ghostCar.AddComponent<Ghost>();
			ghost.isGhost = true;
			ghost.bodyTrans = ghostCar.transform;
			ghost.wheelsTrans = new[] { Child(ghostCar, "GhostWheelLeft", -1, -0.5f).transform, Child(ghostCar, "GhostWheelRight", 1, -0.5f).transform };
			Controls();
			CameraRig();
			freeCamera.carCamera = GameObject.Find("ChaseCamera").GetComponent<CarCameras>();
			Sky();
		}

		/// <summary>The level's skybox, dropped on a slow device, and its clouds, removed on a slow device.</summary>
		static void Sky()
		{
			RenderSettings.skybox = new Material { name = "Sky" };
			new GameObject("Sky").AddComponent<DisableSkyboxOnDevices>();
			new GameObject("Clouds").AddComponent<DestroyOnSpecifiedDevices>().performanceClass = Performance.DevicePerformanceClass.Slow;
		}

		/// <summary>The eight camera buttons in two rows at the top: the back, top, free and cabin views.</summary>
		static void CameraButtons(GameObject row)
		{
			CameraButton(row, "BackView", -4.5f, 4.5f, CameraType.Outside, RelativePosition.Back);
			CameraButton(row, "LeftBackView", -1.5f, 4.5f, CameraType.Outside, RelativePosition.LeftBack);
			CameraButton(row, "RightBackView", 1.5f, 4.5f, CameraType.Outside, RelativePosition.RightBack);
			CameraButton(row, "TopView", 4.5f, 4.5f, CameraType.TopType, RelativePosition.TopBack);
			CameraButton(row, "TopLeftView", -4.5f, 3.5f, CameraType.TopType, RelativePosition.TopLeftBack);
			CameraButton(row, "TopRightView", -1.5f, 3.5f, CameraType.TopType, RelativePosition.TopRightBack);
			CameraButton(row, "FreeView", 1.5f, 3.5f, CameraType.FreeType, RelativePosition.DnL);
			CameraButton(row, "CabinView", 4.5f, 3.5f, CameraType.Cabin, RelativePosition.DnR);
		}

		static void CameraButton(GameObject row, string name, float x, float y, CameraType type, RelativePosition position)
		{
			CameraPositionButton button = Button<CameraPositionButton>(row, name, x, y);
			button.cameraType = type;
			button.relativePosition = position;
		}

		/// <summary>
		/// The cameras of the level: the chase camera with its presets (a negative pitch looks down
		/// from above), its cabin camera and finish fly-around, and a smooth follow camera that
		/// turns off at the finish; the settings manager joins them to the camera buttons.
		/// </summary>
		static void CameraRig()
		{
			GameObject rig = new GameObject("CameraRig");
			rig.AddComponent<CarCamerasController>();
			GameObject chase = Child(rig, "ChaseCamera", 0, 5);
			chase.AddComponent<Camera>();
			CarCameras cameras = chase.AddComponent<CarCameras>();
			cameras.cameraSettings = new CarCameraSettings
			{
				outsideCameraPositions = new[]
				{
					Preset(RelativePosition.Back, 0, 8, -20),
					Preset(RelativePosition.LeftBack, 45, 8, -20),
					Preset(RelativePosition.RightBack, -45, 8, -20),
					Preset(RelativePosition.TopBack, 0, 10, -60),
					Preset(RelativePosition.TopLeftBack, 45, 10, -60),
					Preset(RelativePosition.TopRightBack, -45, 10, -60),
					Preset(RelativePosition.DnL, 90, 6, -5),
					Preset(RelativePosition.DnR, -90, 6, -5),
				},
				cabCameraPlacement = new CabCameraPlacement
				{
					cabSensorOffset = new TransformValue(new Vector3(0, 0.8f, 0.5f), Quaternion.identity, Vector3.one),
					mirrorPlacement = new TransformValue(new Vector3(0, 0.8f, 1), Quaternion.identity, Vector3.one),
				},
			};
			chase.AddComponent<EndGameAnimation>();
			CabinCamera cabin = chase.AddComponent<CabinCamera>();
			GameObject cabinCamera = Child(rig, "CabinCamera", 0, 0);
			cabinCamera.AddComponent<Camera>().enabled = false;
			cabin.cabCam = cabinCamera.transform;
			cabin.mirrorCameras = new CabinCamera.MirrorCameras();
			GameObject follow = Child(rig, "FollowCamera", 0, 5);
			follow.AddComponent<Camera>();
			follow.AddComponent<CameraSmoothFollow>();
			follow.AddComponent<DisableCameraWhenFinished>();
			rig.AddComponent<CameraSettingsManager>().cabinCamera = cabinCamera.GetComponent<Camera>();
		}

		static OutsideCameraSetting Preset(RelativePosition position, float yaw, float distance, float pitch)
		{
			return new OutsideCameraSetting(position) { yawAngle = yaw, distance = distance, pitchAngle = pitch };
		}

		/// <summary>
		/// The on-screen controls of the level: the d-pad in the lower left (its markers lie at
		/// offsets from its centre, a radius being 0.65 units) and the throttle lever on the right.
		/// </summary>
		static void Controls()
		{
			GameObject controls = new GameObject("Controls");
			controls.AddComponent<ThrottleTailController>();
			GameObject pad = Child(controls, "DPad", -5.365f, -1.745f);
			DynamicDpad dpad = pad.AddComponent<DynamicDpad>();
			dpad.guiCamera = Camera.main;
			ExampleDpadRendering rendering = pad.AddComponent<ExampleDpadRendering>();
			rendering.dynamicDpad = dpad;
			rendering.dpad = pad;
			rendering.dpadKnob = Child(pad, "DpadKnob", 0, 0);
			Child(pad, "DpadUp", 0, 0.651f);
			Child(pad, "DpadDown", 0, -0.651f);
			Child(pad, "DpadUpRight", 0.456f, 0.456f);
			Child(pad, "DpadUpLeft", -0.456f, 0.456f);
			Child(pad, "DpadCentre", 0.03f, 0);

			// The lever's bar is 3 units high: a touch dy above its middle gives 3.83 * dy, up to 1.
			GameObject lever = Child(null, "Lever", 5.6f, -2.5f);
			AnalogBarController bar = lever.AddComponent<AnalogBarController>();
			bar.type = AnalogBarController.AnalogBarControllerType.vertical;
			bar.leverTrans = Child(lever, "LeverHandle", 0, 0).transform;
			bar.leverTrans_MAX = Child(lever, "LeverMax", 0, 0).transform;
			bar.leverTrans_MAX.localRotation = Quaternion.Euler(0, 0, 23);
			GameObject green = Child(Child(lever, "ThrottleBars", 0, 0), "GreenBar", 0, 0);
			green.AddComponent<BoxCollider>().size = new Vector3(1, 3, 1);
			bar.barGreenParent = green.transform;
			bar.barRedParent = Child(Child(lever, "SteeringBars", 0, 0), "RedBar", 0, 0).transform;
			Child(green, "LeverFull", 0, 1.2f);
			Child(green, "LeverHalf", 0, 0.13f);
			Child(green, "LeverBack", 0, -1.2f);
			AnalogInputHelper helper = lever.AddComponent<AnalogInputHelper>();
			helper.minAngle = 0;
			helper.maxAngle = -90;
		}

		static GameObject VehiclePlacementPrefab()
		{
			GameObject placement = new GameObject("VehiclePlacement");
			placement.AddComponent<LevelElement>();
			placement.AddComponent<VehiclePlacement>();
			return placement;
		}

		static GameObject WaypointPrefab()
		{
			GameObject waypoint = Trigger("Waypoint", "Waypoint", new Vector3(10, 10, 2));
			waypoint.AddComponent<Waypoint>();
			return waypoint;
		}

		/// <summary>The marker over the waypoint to reach next.</summary>
		static WaypointVisual WaypointMarker()
		{
			GameObject marker = new GameObject("NextWaypointMarker");
			ParticleWaypointVisual visual = marker.AddComponent<ParticleWaypointVisual>();
			visual.renderers = new Renderer[] { marker.AddComponent<Renderer>() };
			return visual;
		}

		/// <summary>The scenery scene of the city: its ground; its buildings come from the scenery's data.</summary>
		static void City()
		{
			new GameObject("CityGround").AddComponent<Road>();
		}

		/// <summary>
		/// The scene a level is built in (opened by name, as the editor can): the ground and an
		/// element for each movement helper, which snaps it to its grid: the crate, the barrel, the
		/// fence and the tree are set on the ground by their renderer, collider, child collider and
		/// child renderers, the lamp keeps its height. Then the bounds, gizmo and mesh tools, the
		/// full-screen background quad of the GUI camera and the plist test component.
		/// </summary>
		static void LevelBuilder()
		{
			GameObject builder = new GameObject("LevelBuilder");
			Child(builder, "BuilderGround", 0, -0.5f).AddComponent<BoxCollider>().size = new Vector3(40, 1, 40);

			GameObject crate = Element(builder, "Crate", new Vector3(3.3f, 4, 1.8f));
			crate.transform.localScale = new Vector3(2, 2, 2);
			crate.AddComponent<MeshRenderer>();
			MovementHelper crateHelper = crate.AddComponent<MovementHelper>();
			crateHelper.GridSize = 1;
			crateHelper.snapHeight = true;
			crateHelper.rotationY = 90;

			GameObject barrel = Element(builder, "Barrel", new Vector3(5.6f, 6, -2.2f));
			barrel.AddComponent<BoxCollider>().size = new Vector3(1, 3, 1);
			ColliderMovementHelper barrelHelper = barrel.AddComponent<ColliderMovementHelper>();
			barrelHelper.GridSize = 2;
			barrelHelper.snapHeight = true;

			GameObject fence = Element(builder, "Fence", new Vector3(-4.4f, 5, 7.7f));
			Child(fence, "FenceBoard", 0, -0.5f).AddComponent<BoxCollider>().size = new Vector3(4, 1, 0.5f);
			ChildColliderMovementHelper fenceHelper = fence.AddComponent<ChildColliderMovementHelper>();
			fenceHelper.GridSize = 1;
			fenceHelper.snapHeight = true;

			GameObject tree = Element(builder, "Tree", new Vector3(8.2f, 3, 4.9f));
			GameObject trunk = Child(tree, "Trunk", 0, 1);
			trunk.transform.localScale = new Vector3(0.5f, 2, 0.5f);
			trunk.AddComponent<MeshRenderer>();
			GameObject crown = Child(tree, "Crown", 0, 3);
			crown.transform.localScale = new Vector3(3, 2, 3);
			crown.AddComponent<MeshRenderer>();
			ChildRendererMovementHelper treeHelper = tree.AddComponent<ChildRendererMovementHelper>();
			treeHelper.GridSize = 1;
			treeHelper.snapHeight = true;

			GameObject lamp = Element(builder, "Lamp", new Vector3(-7.3f, 2.5f, -3.6f));
			lamp.AddComponent<MeshRenderer>();
			FixedHeightMovementHelper lampHelper = lamp.AddComponent<FixedHeightMovementHelper>();
			lampHelper.GridSize = 0.5f;
			lampHelper.snapHeight = true;

			GameObject sign = Child(builder, "SignSprite", 0, 3);
			sign.AddComponent<MeshFilter>().sharedMesh = Quad(4, 2);
			sign.AddComponent<exSpriteBorder>();
			sign.AddComponent<DrawBounds>().boundSizeMultiplier = 1.5f;
			Child(builder, "SpawnIcon", -2, 0).AddComponent<DrawGizmoIcon>().iconFileName = "SpawnPoint.png";
			GameObject rock = Child(builder, "Rock", 12, 1);
			rock.transform.localScale = new Vector3(3, 2, 3);
			rock.AddComponent<MeshRenderer>().lightmapIndex = 2;
			rock.AddComponent<ExposeLightmapIndex>();
			rock.AddComponent<ExposeRendererBounds>();
			GameObject box = Child(builder, "MeasuredBox", -12, 1);
			box.transform.localScale = new Vector3(4, 2, 1);
			box.AddComponent<MeshRenderer>();
			box.AddComponent<MeshSizeDisplay>();
			GameObject colored = Child(builder, "ColoredQuad", 0, 6);
			colored.AddComponent<MeshFilter>().sharedMesh = Quad(1, 1);
			colored.AddComponent<ShowMeshColors>();

			GameObject background = new GameObject("Background");
			background.AddComponent<MeshFilter>().sharedMesh = Quad(2, 2);
			background.AddComponent<SpriteRoot>().pixelDimensions = new Vector2(512, 256);
			MeshMaster master = background.AddComponent<MeshMaster>();
			master.mainCamera = Camera.main;
			master.pixelPerfect = true;

			new GameObject("PlistTest").AddComponent<TestPlistAndAppVerReader>();
		}

		/// <summary>A level element of the builder's scene at a place.</summary>
		static GameObject Element(GameObject parent, string name, Vector3 position)
		{
			GameObject element = Child(parent, name, 0, 0);
			element.transform.localPosition = position;
			element.AddComponent<LevelElement>();
			return element;
		}

		/// <summary>A flat quad mesh of the size, around its middle.</summary>
		static Mesh Quad(float width, float height)
		{
			return new Mesh { vertices = new[] { new Vector3(-width / 2, -height / 2, 0), new Vector3(-width / 2, height / 2, 0), new Vector3(width / 2, -height / 2, 0), new Vector3(width / 2, height / 2, 0) } };
		}

		/// <summary>A scenery detail for a Medium device or faster.</summary>
		static GameObject TreesPrefab()
		{
			GameObject trees = new GameObject("Trees");
			trees.AddComponent<LevelElement>();
			trees.AddComponent<NestedLevelElement>().minimalDevicePerformance = Performance.DevicePerformanceClass.Medium;
			return trees;
		}

		static GameObject BuildingPrefab()
		{
			GameObject building = new GameObject("Building");
			building.AddComponent<BoxCollider>().size = new Vector3(8, 10, 8);
			building.AddComponent<NestedLevelElement>();
			return building;
		}

		static T ObstaclePrefab<T>(string name, float penalty) where T : Obstacle
		{
			GameObject obstacle = new GameObject(name);
			obstacle.tag = StringNameSpace.obstacle_tag;
			obstacle.AddComponent<BoxCollider>().size = new Vector3(2, 2, 1);
			obstacle.AddComponent<T>().collisionPenalty = penalty;
			return obstacle.GetComponent<T>();
		}

		/// <summary>A barrier that swings open forwards or backwards when it is hit.</summary>
		static GameObject BarrierPrefab()
		{
			AnimatedObstacle barrier = ObstaclePrefab<AnimatedObstacle>("Barrier", 1);
			barrier.gameObject.AddComponent<Animation>();
			barrier.animationForward = "OpenForward";
			barrier.animationBackward = "OpenBackward";
			return barrier.gameObject;
		}

		static GameObject MinePrefab()
		{
			GameObject mine = Trigger("Mine", "Default", new Vector3(2, 2, 2));
			Mine component = mine.AddComponent<Mine>();
			component.explosionForceMultiplier = 5;
			component.explosionRadius = 6;
			component.upwardsModifier = 1;
			return mine;
		}

		/// <summary>
		/// The explosion: an effect with its particles and curve animation (placeholders), its sound,
		/// a flash turned and sized at random, a smoke ring that turns with its texture tiled twice,
		/// and debris pushed upwards and detached from the effect, which hides itself 0.1 s after it
		/// shows.
		/// </summary>
		static GameObject MineExplosionPrefab()
		{
			GameObject explosion = new GameObject("MineExplosion");
			Child(explosion, "Fire", 0, 0).AddComponent<NcParticleSystem>();
			GameObject flash = Child(explosion, "Flash", 0, 0);
			flash.AddComponent<NcCurveAnimation>();
			NcRandomSpawn spawn = flash.AddComponent<NcRandomSpawn>();
			spawn.m_Rotation = true;
			spawn.m_Scale = true;
			GameObject smoke = Child(explosion, "SmokeRing", 0, 0);
			smoke.AddComponent<Renderer>();
			smoke.AddComponent<NcRotation>().m_Value = new Vector3(0, 0, 180);
			NcTilingTexture tiling = smoke.AddComponent<NcTilingTexture>();
			tiling.m_fTilingX = 2;
			tiling.m_fTilingY = 2;
			GameObject debris = Child(explosion, "Debris", 0, 0);
			debris.transform.localRotation = Quaternion.Euler(-90, 0, 0);
			debris.AddComponent<Rigidbody>();
			NcAddForce force = debris.AddComponent<NcAddForce>();
			force.m_Value = 5;
			force.m_ForceMode = ForceMode.Impulse;
			explosion.AddComponent<NcDetachObject>().m_LinkGameObject = debris;
			NcAttachSound sound = explosion.AddComponent<NcAttachSound>();
			sound.m_AudioClip = new AudioClip { name = "Explosion" };
			explosion.AddComponent<NcDontActive>().m_bActionSwitch = true;
			explosion.AddComponent<NcEffectsController>();
			return explosion;
		}

		/// <summary>A parking place: a car parks in it within 30 degrees of its heading, the closer the better.</summary>
		static GameObject ParkingZonePrefab()
		{
			GameObject zone = Trigger("ParkingZone", "EndGameArea", new Vector3(6, 4, 6));
			zone.AddComponent<LevelElement>();
			PreciseParkingFinish finish = zone.AddComponent<PreciseParkingFinish>();
			finish.maxRewardedDistance = 5.5f;
			finish.includeAngleInCalculation = true;
			finish.maxApproachAngle = 30;
			return zone;
		}

		/// <summary>A bridge whose crane lifts while a vehicle is on the trigger before it.</summary>
		static GameObject BridgePrefab()
		{
			GameObject bridge = new GameObject("Bridge");
			bridge.AddComponent<LevelElement>();
			bridge.AddComponent<Animation>();
			bridge.AddComponent<AudioSource>().clip = new AudioClip { name = "Crane" };
			GameObject trigger = Trigger("BridgeTrigger", "Default", new Vector3(10, 4, 2));
			trigger.transform.SetParent(bridge.transform, false);
			trigger.AddComponent<BridgeTrigger>();
			return bridge;
		}

		static GameObject EndZonePrefab()
		{
			GameObject endZone = Trigger("EndZone", "EndGameArea", new Vector3(10, 10, 6));
			endZone.AddComponent<LevelElement>();
			return endZone;
		}

		/// <summary>A zone that frames the camera closer and from higher up once the vehicle leaves it.</summary>
		static GameObject CameraZonePrefab()
		{
			GameObject zone = Trigger("CameraZone", "Default", new Vector3(12, 10, 10));
			zone.AddComponent<LevelElement>();
			CameraSettingsCollider settings = zone.AddComponent<CameraSettingsCollider>();
			settings.distanceMax = 5;
			settings.pitchAngleMin = -60;
			settings.pitchAngleMax = -50;
			settings.heightMax = 8;
			return zone;
		}

		static GameObject Trigger(string name, string layer, Vector3 size)
		{
			GameObject trigger = new GameObject(name);
			trigger.layer = LayerMask.NameToLayer(layer);
			BoxCollider box = trigger.AddComponent<BoxCollider>();
			box.isTrigger = true;
			box.size = size;
			return trigger;
		}

		/// <summary>
		/// The vehicle the player drives, on the vehicle-physics package: the van by the input axes,
		/// the other cars and the airplanes by the player's touch and tilt input. A car holds its
		/// dynamics, axles, brake lights, shadow and meter; an airplane its ailerons, thrust, trail
		/// and manager with its sounds.
		/// </summary>
		static GameObject VehiclePrefab(VehicleType type)
		{
			GameObject vehicle = new GameObject(type.ToString());
			vehicle.layer = LayerMask.NameToLayer("Car");
			vehicle.AddComponent<Rigidbody>().mass = 1200;
			vehicle.AddComponent<BoxCollider>().size = new Vector3(2, 1.5f, 4);
			vehicle.AddComponent<Drivetrain>();
			vehicle.AddComponent<SoundController>();
			bool airplane = type < VehicleType.Van;
			GameObject arrow = Child(vehicle, "WaypointArrow", 0, 1);
			arrow.AddComponent<WaypointArrow>().ArrowTransform = arrow.transform;
			if (!airplane)
			{
				vehicle.AddComponent<CarDynamics>();
				vehicle.AddComponent<AerodynamicResistance>();
				vehicle.AddComponent<Arcader>();
				Wheel[] wheels = new Wheel[4];
				for (int i = 0; i < 4; i++)
					wheels[i] = Child(vehicle, ((WheelPos)i).ToString(), i % 2 == 0 ? -1 : 1, -0.5f).AddComponent<Wheel>();
				Axles axles = vehicle.AddComponent<Axles>();
				axles.allWheels = wheels;
				axles.frontAxle = new Axle { wheelLeft = wheels[0], wheelRight = wheels[1] };
				axles.rearAxle = new Axle { wheelLeft = wheels[2], wheelRight = wheels[3] };
				vehicle.AddComponent<BrakeLights>().brakeLights = new Material();
				Child(vehicle, "BlobShadow", 0, -1).AddComponent<BlobShadowController>();
				// Records the car's run (body and front wheels) for the ghost.
				Ghost recorder = vehicle.AddComponent<Ghost>();
				recorder.bodyTrans = vehicle.transform;
				recorder.wheelsTrans = new[] { wheels[0].transform, wheels[1].transform };
			}
			if (type == VehicleType.Van)
				vehicle.AddComponent<AxisCarController>();
			else
				vehicle.AddComponent<TouchScreenCarController>();
			if (airplane)
			{
				vehicle.AddComponent<Vehicle>();
				AirplaneManager manager = vehicle.AddComponent<AirplaneManager>();
				manager.airplane = vehicle;
				manager.sound_OverSpeed = AudioPart(vehicle, "OverSpeedSound");
				manager.sound_terrain = AudioPart(vehicle, "TerrainSound");
				manager.sound_explos = AudioPart(vehicle, "ExplosionSound");
				Child(vehicle, "LeftAileron", -2, 0).AddComponent<leftAileron>();
				Child(vehicle, "RightAileron", 2, 0).AddComponent<rightAileron>();
				Child(vehicle, "DestroyCollider", 0, 0).AddComponent<AirPlaneDestroyCollider>();
				vehicle.AddComponent<thrustGUI>();
				vehicle.AddComponent<activateTrails>();
				Child(vehicle, "Trail", 0, 0).AddComponent<ParticleEmitter>();
			}
			else
			{
				vehicle.AddComponent<Car>();
				vehicle.AddComponent<VehicleStatsMeter>();
				// The exhaust's puff, one particle lifetime long when it plays.
				Child(vehicle, "Exhaust", 0, -0.5f).AddComponent<ParticleSystemWrapper>().GetComponent<ParticleSystem>().startLifetime = 1;
			}
			return vehicle;
		}

		static AudioSource AudioPart(GameObject parent, string name)
		{
			AudioSource source = Child(parent, name, 0, 0).AddComponent<AudioSource>();
			source.clip = new AudioClip { name = name };
			return source;
		}
	}
}
