using System;
using UnityEngine;

/// <summary>
/// GuiMain's declaring part: its fields, the start (the game's data and the device family chosen
/// from the screen size) and the per-frame work: Update opens the in-game windows and reads the
/// in-game buttons, OnGUI draws the screen of gMain.GameState and the windows whose flags are set.
/// </summary>
public partial class GuiMain : MonoBehaviour
{
	// Link to the rules, and the stack of GameStates: a push is OldState = sm[i]; i++; sm[i] = S;
	// GameState = sm[i], a pop is i--. The bottom is the main menu.
	public GameMain gMain;
	public int[] stateManager = new int[10];
	public int stateIndex;

	// Layout: aspectx and aspecty scale the 1024x768 design to the screen; guioffsetx centres the
	// panels of a screen wider than its family (pixels); the header is lifted by guiOffsety design
	// units and moved by guiYoffset pixels; aspectx_iphone5 places edge items on a 1136-wide screen.
	public float aspectx = 1f;
	public float aspecty = 1f;
	public int guioffsetx;
	public int guiOffsety = 10;
	public int guiYoffset;
	public float aspectx_iphone5 = 1f;
	public float ipad3x;
	public float ipad3y;
	public int DeviceID;

	// Skins and fonts, set in the editor (the host fills them with placeholders).
	public GUISkin MenuGuiSkin, MenuGuiSkin2, MenuGuiSkin2Ipad3, MenuGuiSkinIpad3, HelpWindow;
	public GUISkin MainMenuShadow, MainMenuLogo, MainMenuLogo_ipad3;
	public GUISkin MainMenuGuiCoinNum, MainMenuGuiCoinNumIphone, MainMenuGuiCoinNumIpad3;
	public GUISkin GarageMenuFontSkin10, GarageMenuFontSkin20, GarageMenuFontSkin24, GarageMenuFontSkin40;
	public GUISkin MainMenuFont6, MainMenuFont8, MainMenuFont10, MainMenuFont12, MainMenuFont16;
	public GUISkin MainMenuFont18, MainMenuFont26, MainMenuFont48, MainMenuFont60;
	public GUISkin MainMenuFontSkin26, MainMenuFontSkin48, MainMenuFontSkinArial26, MainMenuFontSkinArial36;
	public GUISkin MenuFontSkin32, MenuFontSkin48;

	// Sounds; the level-over pair plays once when the success window opens.
	public AudioSource ButtonSound, LevelOverSound, LevelOverCoin;
	public bool bPlayedSuccesAudio;

	// Garage.
	public GameObject Player;
	public int currentCar;
	public TraktorAttribute currentTractorAttribute;
	public bool bEnableNextButton, bEnablePrewButton, bNotEnoughtCoin;

	// Mode and level choice; the tractor preview camera moves 20 units per tractor.
	public bool bNotEnoughCoins, bShowLevelUnlockMessageWindow, bShowAllUnlockButton;
	public int iCanUnlockLevelNum;
	public bool bSkilfullSelected, bHaulageSelected, bPracticeSelected;
	public float MiniCameraOffset, MiniCamStartPos;

	// Fuel: the unlimited-fuel offer (and its second page), the refuel window (and its pages),
	// the flashing fuel button.
	public bool bShowNotEnoughtCoinFuel, bFuelNotEnoughCoins;
	public bool bShowFuelOopsMessage, bShowFuelNotEnoughtCoin, bShowedGetFuelButNotBuyedCoin;
	public GameObject fuelButton, fuelButton_iphone;
	public float FuelAlpha = 1f;
	public bool bFuelAlphaUp;

	// Credits: the lines, their scroll offset and speed (pixels a second).
	public bool bShowCreditList;
	public string[] intro;
	public float off;
	public float speed = 100f;

	// Options and tilt.
	public bool OldHqTerrain, HqTerrain;
	public double LowPassFilterFactor;
	public float AccelerometerUpdateInterval = 1f / 60f;

	// Windows.
	public bool bShowAssignment, bShowTutorialWindow, bShowSuccesWindow, bShowRestartLevel;
	public bool bShowPauseWindow, bShowNewUpdate, bShowPlayhaven;

	// The screens of the chosen device family; a family without its own window uses the one with
	// no suffix, and an overlay that neither has stays null.
	Action garageMenu, mainMenu, optionsMenu, coinshopMenu, playScreenDefault, playScreenMain, levelSelector;
	Action newTractor, unlockAll, creditList, fuelOffer, updateScreen;
	Action assignmentWindow, succesWindow, pauseWindow, restartWindow, restartWindow2, turnFinishedWindow;
	Action fuelOpsWindow, fuelNeedWindow;
	Action<int> tutorialWindow;
	bool tiltOnY;
	bool bFuelWasEmpty;
	Vector3 lowPassValue;

	void Awake()
	{
		gMain = (GameMain)GameObject.Find("GameMain").GetComponent(typeof(GameMain));
		stateIndex = 0;
		stateManager[0] = (int)GameMain.GameStates.MAINMENU;
		ChooseDeviceFamily();
	}

	void Start()
	{
		// Tractors: name, price, speed (km/h), power (hp), tank. Entry 0 is the free starter.
		string[] names = { "Starter", "Runner", "Worker", "Hauler", "Heavy", "Giant", "Titan" };
		int[] prices = { 0, 8000, 15000, 25000, 40000, 60000, 90000 };
		for (int i = 0; i < names.Length; i++)
			gMain.Traktors.Add(new TraktorAttribute { sType = names[i], iPrice = prices[i], iMaxSpeed = 25 + i * 5, iMaxPower = 40 + i * 20, iMaxFuel = 50 + i * 10, iCurrentFuel = 50 + i * 10 });
		gMain.GameModeNames.AddRange(new[] { "Skillful", "Delivery", "Practice" });
		gMain.ModeDescriptor.AddRange(new[] {
			"Drive the course without touching anything.",
			"Deliver the cargo to the farm buildings in time.",
			"Drive freely and try the trailers." });
		intro = new[] { "CREDITS", "", "Game design", "The farm team", "", "Programming", "The code crew", "",
			"Art and sound", "The studio artists", "", "Thanks for playing!" };
		gMain.AddTapJoyValueToDictionary("id", "YOUR_TAPJOY_APP_ID");
		gMain.AddTapJoyValueToDictionary("key", "YOUR_TAPJOY_SECRET_KEY");
		gMain.AddIABValueToDictionary("PublisherID", "publisher", "YOUR_BILLING_PUBLIC_KEY");
		string[] packs = { "farm2_coins_aa", "farm2_coins_b", "farm2_coins_c", "farm2_coins_d", "farm2_coins_e", "farm2_coins_f" };
		string[] coins = { "15000", "40000", "90000", "250000", "600000", "2000000" };
		for (int i = 0; i < packs.Length; i++)
			gMain.AddIABValueToDictionary(packs[i], packs[i], coins[i]);

		gMain.Load();
		gMain.InitializeExternalPlugins();
		gMain.bGameStart = true;
		gMain.bGuiMainAwaked = true;

		// What the save says: the mode toggles, the terrain setting, the one-time update notice,
		// the unlock-all offer while a delivery level is still locked, and the delivery level that
		// Next plays.
		bHaulageSelected = gMain.GameMode == (int)GameMain.GameModeNum.HAULAGE;
		bPracticeSelected = gMain.GameMode == (int)GameMain.GameModeNum.PRACTICE;
		HqTerrain = OldHqTerrain = gMain.HqTerrain;
		bShowNewUpdate = !gMain.bUpdateScreenShowed;
		bShowAllUnlockButton = gMain.LevelHaulage.Exists(level => !level.isUnlocked());
		gMain.CurrentHaulageLevel = Math.Max(0, gMain.LevelHaulage.FindIndex(level => level.bSelected && level.isUnlocked()));
		GameObject miniCamera = GameObject.Find("LevelTrakiCamera");
		if (miniCamera)
			MiniCamStartPos = MiniCameraOffset = miniCamera.transform.position.x;
		currentTractorAttribute = gMain.Traktors[currentCar];
	}

	/// <summary>The device family from the screen size, on GameMain's own buckets.</summary>
	void ChooseDeviceFamily()
	{
		int w = Screen.width, h = Screen.height;
		aspectx = aspectx_iphone5 = w / 1024f;
		aspecty = h / 768f;
		garageMenu = GarageMenu; mainMenu = MainMenu; optionsMenu = OptionsMenu; coinshopMenu = CoinshopMenu;
		playScreenDefault = PlayScreenDefault; playScreenMain = PlayScreenMain; levelSelector = PlayScreenLevelSelector;
		newTractor = ShowPlayLevelNewTractor; unlockAll = ShowUnlockAllMessageWindow;
		assignmentWindow = ShowAssigmentWindow; tutorialWindow = ShowTutorialWindow; succesWindow = ShowSuccesWindow;
		pauseWindow = ShowPauseWindow; restartWindow = ShowRestartLevelWindow; restartWindow2 = ShowRestartLevelWindow2;
		turnFinishedWindow = ShowTurnFinishedWindow; fuelOpsWindow = ShowFuelOpsWindow; fuelNeedWindow = ShowFuelNeedWindow;
		string family = w >= 1536 ? "_iPad3" : (w == 1024 && h == 768) ? "_iPad"
			: ((w == 960 || w == 1136) && h == 640) ? "_iphone4" : (w == 480 && h == 320) ? "_iphone" : "";
		switch (family)
		{
			case "_iPad":
				garageMenu = GarageMenu_iPad; mainMenu = MainMenu_iPad; optionsMenu = OptionsMenu_iPad; coinshopMenu = CoinshopMenu_iPad;
				playScreenDefault = PlayScreenDefault_iPad; playScreenMain = PlayScreenMain_iPad; levelSelector = PlayScreenLevelSelector_iPad;
				newTractor = ShowPlayLevelNewTractor_iPad; unlockAll = ShowUnlockAllMessageWindow_iPad;
				creditList = ShowCreditlist_iPad; fuelOffer = ShowNotEnoughtCoinFuel_iPad; updateScreen = ShowUpdateScreen_iPad;
				assignmentWindow = ShowAssigmentWindow_iPad; tutorialWindow = ShowTutorialWindow_iPad;
				break;
			case "_iPad3":
				tiltOnY = true;
				garageMenu = GarageMenu_iPad3; mainMenu = MainMenu_iPad3; optionsMenu = OptionsMenu_iPad3; coinshopMenu = CoinshopMenu_iPad3;
				playScreenDefault = PlayScreenDefault_iPad3; playScreenMain = PlayScreenMain_iPad3; levelSelector = PlayScreenLevelSelector_iPad3;
				newTractor = ShowPlayLevelNewTractor_iPad3; unlockAll = ShowUnlockAllMessageWindow_iPad3;
				creditList = ShowCreditlist_iPad3; fuelOffer = ShowNotEnoughtCoinFuel_iPad3; updateScreen = ShowUpdateScreen_iPad3;
				assignmentWindow = ShowAssigmentWindow_iPad3; tutorialWindow = ShowTutorialWindow_iPad3; succesWindow = ShowSuccesWindow_iPad3;
				pauseWindow = ShowPauseWindow_iPad3; restartWindow = ShowRestartLevelWindow_iPad3; restartWindow2 = ShowRestartLevelWindow2_iPad3;
				turnFinishedWindow = ShowTurnFinishedWindow_iPad3; fuelOpsWindow = ShowFuelOpsWindow_iPad3; fuelNeedWindow = ShowFuelNeedWindow_iPad3;
				break;
			case "_iphone":
				tiltOnY = true;
				garageMenu = GarageMenu_iphone; mainMenu = MainMenu_iphone; optionsMenu = OptionsMenu_iphone; coinshopMenu = CoinshopMenu_iphone;
				playScreenDefault = PlayScreenDefault_iphone; playScreenMain = PlayScreenMain_iphone; levelSelector = PlayScreenLevelSelector_iphone;
				newTractor = ShowPlayLevelNewTractor_iphone; unlockAll = ShowUnlockAllMessageWindow_iphone;
				creditList = ShowCreditlist_iphone; fuelOffer = ShowNotEnoughtCoinFuel_iphone; updateScreen = ShowUpdateScreen_iphone;
				assignmentWindow = ShowAssigmentWindow_iphone; tutorialWindow = ShowTutorialWindow_iphone;
				break;
			case "_iphone4":
				if (w == 1136)
				{
					// iPhone 5: the 960-wide layout centred, edge items spread over the full width.
					DeviceID = 5;
					aspectx = 960 / 1024f;
					guioffsetx = (w - 960) / 2;
				}
				garageMenu = GarageMenu_iphone4; mainMenu = MainMenu_iphone4; optionsMenu = OptionsMenu_iphone4; coinshopMenu = CoinshopMenu_iphone4;
				playScreenDefault = PlayScreenDefault_iphone4; playScreenMain = PlayScreenMain_iphone4; levelSelector = PlayScreenLevelSelector_iphone4;
				newTractor = ShowPlayLevelNewTractor_iphone4; unlockAll = ShowUnlockAllMessageWindow_iphone4;
				creditList = ShowCreditlist_iphone4; fuelOffer = ShowNotEnoughtCoinFuel_iphone4; updateScreen = ShowUpdateScreen_iphone4;
				assignmentWindow = ShowAssigmentWindow_iphone4; tutorialWindow = ShowTutorialWindow_iphone4; succesWindow = ShowSuccesWindow_iphone4;
				break;
		}
	}

	void Update()
	{
		if (!gMain.bGuiMainAwaked || gMain.GameState != (int)GameMain.GameStates.TURNDATA)
			return;
		FlashFuelButton();
		// A level start shows the delivery brief; a finished level its result, with its sounds once.
		if (gMain.levelStart)
		{
			gMain.levelStart = false;
			bShowAssignment = gMain.GameMode == (int)GameMain.GameModeNum.HAULAGE;
		}
		if (gMain.bLevelFinished && !bPlayedSuccesAudio && gMain.GameMode == (int)GameMain.GameModeNum.HAULAGE)
		{
			bShowSuccesWindow = bPlayedSuccesAudio = true;
			LevelOverSound.Play();
			LevelOverCoin.Play();
		}
		// The tank running dry opens the refuel window; once it is refilled the tank is no longer
		// empty.
		if (gMain.bShowFuelEmpty && !bFuelWasEmpty)
			bShowFuelOopsMessage = true;
		else if (gMain.bShowFuelEmpty && !bShowFuelOopsMessage && gMain.Traktors[gMain.SelectedCar].iCurrentFuel > 0)
			gMain.bShowFuelEmpty = false;
		bFuelWasEmpty = gMain.bShowFuelEmpty;

		if (gMain.bIngameMenuActive)
		{
			for (int i = 0; i < Input.touchCount; i++)
			{
				Touch touch = Input.GetTouch(i);
				if (touch.phase != TouchPhase.Began)
					continue;
				if (Tapped(touch, "ingame_help", "ingame_help_iphone"))
					bShowAssignment = true;
				else if (Tapped(touch, "ingame_pause"))
					bShowPauseWindow = true;
				else if (Tapped(touch, "ingame_restart"))
					bShowRestartLevel = true;
				else if (Tapped(touch, "ingame_connect", "ingame_connect1", "ingame_connect2", "ingame_connect_iphone"))
					gMain.UnJoinCargo();
				else if (gMain.bShowFuelEmpty && Tapped(touch, "ingame_fuel", "ingame_fuel_iphone"))
					bShowFuelOopsMessage = true;
			}
			if (gMain.bEnableAccelerator)
			{
				LowPassFilterFactor = AccelerometerUpdateInterval / (1.0f - gMain.LowPassKernelWidthInSeconds);
				Vector3 acc = LowPassFilterAccelerometer();
				gMain.AcceleratorValue = tiltOnY ? gMain.dDeviceOrientetion * acc.y : -gMain.dDeviceOrientetion * acc.x;
			}
		}
		// An open window pauses the game; its OK or RESUME resumes it.
		bool windowOpen = gMain.bRestartLevel || bShowSuccesWindow || gMain.bShowTurnFinishedWindow || bShowAssignment
			|| TutorialDue() || bShowFuelOopsMessage || bShowRestartLevel || bShowPauseWindow;
		if (windowOpen && gMain.bIngameMenuActive)
			gMain.ShowIngameMenu(false);
	}

	bool Tapped(Touch touch, params string[] buttons)
	{
		foreach (string button in buttons)
			if (gMain.HitTest(GameObject.Find(button), touch.position))
				return true;
		return false;
	}

	/// <summary>A tutorial page not yet read, on a delivery level whose brief asked for it.</summary>
	bool TutorialDue()
	{
		return bShowTutorialWindow && gMain.bShowHelpScreen && gMain.tutorialPage != gMain.oldTutorialPage
			&& gMain.GameMode == (int)GameMain.GameModeNum.HAULAGE;
	}

	void OnGUI()
	{
		if (!gMain.bGuiMainAwaked)
			return;
		switch (gMain.GameState)
		{
			case (int)GameMain.GameStates.GARAGE:
				UpdateCurrentTraktorAttribute();
				garageMenu();
				break;
			case (int)GameMain.GameStates.MAINMENU:
				mainMenu();
				if (bShowCreditList && creditList != null) creditList();
				if (bShowNotEnoughtCoinFuel && fuelOffer != null) fuelOffer();
				if (bShowNewUpdate && updateScreen != null) updateScreen();
				break;
			case (int)GameMain.GameStates.OPTIONS:
				optionsMenu();
				break;
			case (int)GameMain.GameStates.BUYSTATE:
				coinshopMenu();
				break;
			case (int)GameMain.GameStates.MODESELECT:
				playScreenDefault();
				playScreenMain();
				UpdateGameModeSelection();
				if (bShowNotEnoughtCoinFuel && fuelOffer != null) fuelOffer();
				break;
			case (int)GameMain.GameStates.LEVELSELECT:
				playScreenDefault();
				levelSelector();
				SelectLevel();
				if (bShowNotEnoughtCoinFuel && fuelOffer != null) fuelOffer();
				break;
			case (int)GameMain.GameStates.TRACTORBUY:
				playScreenDefault();
				newTractor();
				GameObject miniCamera = GameObject.Find("LevelTrakiCamera");
				if (miniCamera)
					miniCamera.transform.position = new Vector3(MiniCameraOffset, miniCamera.transform.position.y, miniCamera.transform.position.z);
				if (bShowNotEnoughtCoinFuel && fuelOffer != null) fuelOffer();
				break;
			case (int)GameMain.GameStates.UNLOCKALL:
				unlockAll();
				break;
			case (int)GameMain.GameStates.TURNDATA:
				// One window at a time, the most pressing first.
				if (gMain.bRestartLevel) restartWindow2();
				else if (bShowSuccesWindow) succesWindow();
				else if (gMain.bShowTurnFinishedWindow) turnFinishedWindow();
				else if (bShowAssignment) assignmentWindow();
				else if (TutorialDue()) tutorialWindow(gMain.tutorialPage);
				else if (bShowFuelOopsMessage) fuelOpsWindow();
				else if (bShowRestartLevel) restartWindow();
				else if (bShowPauseWindow) pauseWindow();
				else if (FuelLow()) fuelNeedWindow();
				break;
		}
	}

	/// <summary>A newly chosen level of the grid: a locked one offers its unlock, an open one
	/// becomes the level that Next starts.</summary>
	void SelectLevel()
	{
		// An offer closed with its level still locked gives the selection back to the level that
		// Next starts, so that a new tap on the locked level offers it again.
		bool skillful = gMain.GameMode == (int)GameMain.GameModeNum.SKILLFULL;
		LevelDescriptor offered = (skillful ? gMain.LevelSkillFull : gMain.LevelHaulage)[iCanUnlockLevelNum];
		if (!bShowLevelUnlockMessageWindow && offered.bSelected && offered.bOldSelectedSate && !offered.isUnlocked())
			SetUnSelectState(skillful ? gMain.CurrentSkillFullLevel : gMain.CurrentHaulageLevel);
		int level = 0;
		bool locked = false;
		if (!iSSelectedLevel(ref level, ref locked))
			return;
		SetUnSelectState(level);
		if (locked)
		{
			iCanUnlockLevelNum = level;
			bShowLevelUnlockMessageWindow = true;
		}
		else if (gMain.GameMode == (int)GameMain.GameModeNum.SKILLFULL)
			gMain.CurrentSkillFullLevel = level;
		else
			gMain.CurrentHaulageLevel = level;
	}

	/// <summary>The "running out of fuel" notice: under a tenth of the tank left.</summary>
	bool FuelLow()
	{
		TraktorAttribute tractor = gMain.Traktors[gMain.SelectedCar];
		return !gMain.bUnlimitedFuel && tractor.iCurrentFuel > 0 && tractor.iCurrentFuel < tractor.iMaxFuel / 10f;
	}

	public void NextCar()
	{
		currentCar++;
	}

	public void PrevCar()
	{
		currentCar--;
	}

	/// <summary>The acceleration smoothed by LowPassFilterFactor, kept within 0..1 so a kernel width
	/// of 1 (a factor without bound) follows the raw reading instead of overshooting.</summary>
	Vector3 LowPassFilterAccelerometer()
	{
		float k = (float)Math.Min(1.0, Math.Max(0.0, LowPassFilterFactor));
		Vector3 a = Input.acceleration;
		lowPassValue = new Vector3(lowPassValue.x + (a.x - lowPassValue.x) * k, lowPassValue.y + (a.y - lowPassValue.y) * k,
			lowPassValue.z + (a.z - lowPassValue.z) * k);
		return lowPassValue;
	}
}
