using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

using UnityEngine;
using AssemblyCSharp;

public class GameMain : MonoBehaviour {
	//--------------------------------------------------------------------------------------------
	private GameObject A_TargetFinish;
	//-------------------------------------------------------------------------------------------- 
	public const string LEADERBOARD_ID_LEVEL_1 = "farmdriver2_board_id_level_1";
	public const string LEADERBOARD_ID_LEVEL_2 = "farmdriver2_board_id_level_2";
	public const string LEADERBOARD_ID_LEVEL_3 = "farmdriver2_board_id_level_3";
	public const string LEADERBOARD_ID_LEVEL_4 = "farmdriver2_board_id_level_4";
	public const string LEADERBOARD_ID_LEVEL_5 = "farmdriver2_board_id_level_5";
	public const string LEADERBOARD_ID_LEVEL_6 = "farmdriver2_board_id_level_6";
	public const string LEADERBOARD_ID_LEVEL_7 = "farmdriver2_board_id_level_7";
	public const string LEADERBOARD_ID_LEVEL_8 = "farmdriver2_board_id_level_8";
	public const string LEADERBOARD_ID_LEVEL_9 = "farmdriver2_board_id_level_9";
	public const string LEADERBOARD_ID_LEVEL_10 = "farmdriver2_board_id_level_10";
	public const string LEADERBOARD_ID_LEVEL_11 = "farmdriver2_board_id_level_11";
	public const string LEADERBOARD_ID_LEVEL_12 = "farmdriver2_board_id_level_12";
	public const string LEADERBOARD_ID_LEVEL_13 = "farmdriver2_board_id_level_13";
	public const string LEADERBOARD_ID_LEVEL_14 = "farmdriver2_board_id_level_14";
	public const string LEADERBOARD_ID_LEVEL_15 = "farmdriver2_board_id_level_15";
	//-------------------------------------------------------------------------------------------- 
    public GameObject Chechker;
//--------------------------------------------------------------------------------------------
  public int CoinNum=5000;
  private int LastDestroyObject = -1;
//--------------------------
  //start settings
  //0 skillful
  //1 delivery
  //2 practice
  public enum GameModeNum { SKILLFULL = 0, HAULAGE = 1, PRACTICE = 2 }
  public enum GameStates { GARAGE = 0, TURNDATA = 1, MAINMENU = 2, OPTIONS = 3, BUYSTATE = 4, MODESELECT = 5, LEVELSELECT = 6, TRACTORBUY = 7, UNLOCKALL = 8 }
  public int GameState=(int)GameStates.MAINMENU;
  public int OldState=(int)GameStates.MAINMENU;
  public int TempGameState=-1;
  public int GameMode=(int)GameModeNum.PRACTICE;
  public int LevelNumPerGameMode=15;
  public bool levelStart=true;
  public bool bEnableCheckJoin=true;
//--------------------------
  private Vector3 oldCarPos;
  private GameObject playerCar;
  private GameObject mainCam;
  private GameObject GarageCam;
  private GameObject LevelTrakiCam;
  private GameObject Garage;
  private GameObject TraktorTerrain;
  private GameObject MainMusic;
  private GameObject destroyableObject;
  public ColliderFlag checkerTraki;
  public ColliderFlag checkerUt;

//********************************************************************
  private static string TAG = "GameMainExt";

  #region GUI
	private GameObject IngameGui;
  private GameObject IngameGuiHaulage;
	private GameObject IngameGuiHaulageBanner;

  private GameObject IngameGuiPractice;
	private GameObject IngameGuiPractice1;

  public GameObject iPad3Gui;
  public GameObject phoneGui;

  private GameObject GarageGui;
  private GameObject TargetArrow;

  private GameObject MainMenuGui;
  private GameObject OptionsMenuGui;
  private GameObject CoinShopMenuGui;
  private GameObject PlayScreenGui;
  	private GameObject PlayScreen01Gui;
	private GameObject PlayScreen01Gui_iphone;
#endregion

#region Flags
  private bool bJoined;

  private List<CarProperties> utPropList;
  #endregion 

  #region CAR
  private GameObject soloCar;
  public PlayerCar pcarSc;

  private string LastUtanfutoName;

  private Vector3 PlayerCarInitPos;
  
  public bool isInitPlayerCar=false;
  
  #endregion
//********************************************************************
   public int SelectedCar;

  #region Level properties
  public int CurrentHaulageLevel;
  public int CurrentSkillFullLevel;
  
  public List<LevelDescriptor> LevelHaulage;
  public List<LevelDescriptor> LevelSkillFull;
  public List<TraktorAttribute> Traktors;
  
  public List<string> ModeDescriptor;
  public List<string> GameModeNames;

  #endregion 
  #region Tractor properties
  public int[] buyedTractor;
  #endregion

  #region LevelState properties

  public bool TargetFinished;

 public bool bLevelFinished;
 public bool bIngameMenuActive;
 private bool bPause;
 public bool bCargoJoined;
  #endregion
  
#region Game controll
private bool bTargetOkSoundPlayed;
private GameObject CargoUnJoinerButton;
	private GameObject CargoUnJoinerButton1;
	private GameObject CargoUnJoinerButton2;
	private GameObject CargoUnJoinerButton_iphone;
private GameObject HelpButton;
private GameObject HelpButton_iphone;
private Vector3 unjoinedCarPos;


private bool bNewTurn = true;
public bool bRestartLevel = false;
public bool bEnableCheckCargo = false;
public bool bShowTurnFinishedWindow = false;
public double restSeconds = 0;
public double restSeconds2 = 0;
private float nextTurn_time = 0f;

private bool bconnectAlphaUp = false;
public bool bEnableTimer = false;

private bool bTraktorInPos = false;

public bool bGoMainMenu = false;
public bool bGuiMainAwaked = false;

public bool bIntersitialShowed;
public bool bAplicationPaused;
private GameObject lastUnjoinedUt;
private float displayTime;
public bool bShowed;
private float connectAlpha = 1f;
public bool bShowHelpScreen = true;
public int oldTutorialPage = -1;

#region Tapjoy and IAB
public Dictionary<string, string> mTapJoyData;
public Dictionary<string, IABStruct> mIABData;
public string[] productIdentifiers;
private int bannerPosX;
private int bannerPosY;
private bool IsBannerDisplayed;
private bool IsBannerDestroyable;
private bool IsFeaturedAppLoaded;
private bool IsFeaturedAppDisplayed;
private bool IsGetPlayerCoinsCalled;
private bool IsGetPlayerCoinsUpdated;
private int productSize;
private bool bBannerInit;
private bool IsBillingSupported;
private float mBannerDisplayedTimeDiff;
public string adMobPublisherId;
public int OldCoin;
private bool bAdmobCreated;
private bool bAdmobBannerClicked;
private bool bEnableShowAdmobBanner;
private double AdmobBannerChkTime;
public bool bSaveLoaded;
public bool bUpdateTapjoy;
private bool IsGetBannerAdCalled;
public AdMobAdPlacement placement = AdMobAdPlacement.TopCenter;
#endregion
#region public Settings
public bool bGameStart = false;
#endregion

#region input save actions
public bool bGasPressed = false;
#endregion



	public AudioSource ConnectSound;
  #endregion 

#region tutorial
public int tutorialPage=0;
public bool bCoinBuyed;
public bool bShowFuelEmpty;
#endregion

#region PlayHaven
public bool OfDasboardStarted;
#endregion
//--------------------
public bool bUnlimitedFuel;
public double SoundFxValue = 20;
public double MusicValue = 80;
//-----------
public bool enableBanner = true;
public double LowPassKernelWidthInSeconds = 1.0;


public float dDeviceOrientetion = -1.0f;

//-----
public bool HqTerrain = true;

#region input save actions
private Rect gasRect;
private Rect brakeRect;
private Rect leftRect;
private Rect rightRect;
public float AcceleratorValue = 0f;

#endregion
//--------------------
//----------------------
private GameObject LeftButtonPractice;
private GameObject RightButtonPractice;
private GameObject LeftButtonDelivery;
private GameObject RightButtonDelivery;
//------
private GameObject LeftButtonPractice1;
private GameObject RightButtonPractice1;
private GameObject LeftButtonDelivery1;
private GameObject RightButtonDelivery1;

//-----
public bool bEnableAccelerator = false;
//-------

//--------
public int hooked_up = 0;
public int hooked_down = 0;

//--------
//For the update steps
public bool bPlayHavenUpdated = false;
public bool bUpdateScreenShowed = false;

//Cracked apk detecter
public bool bAppCracked = false;

private string currentBuyableProductIdentifier = string.Empty;
private int DeviceID = 3;

//--------------------------------------
  void FixedUpdate()
  {
  	int rounded = Mathf.CeilToInt(displayTime); 
  	
  	if(bShowed == true)
  	{
  		if(rounded < 90)
  		{
  			displayTime = displayTime + Time.deltaTime; 
  		}
  		else
  		{
  			displayTime = 0f;
  			bShowed = false;
  		}
  	}
  }
  	
  void Awake () {
  	
  	Application.targetFrameRate = 60;
  	
  	productIdentifiers = new string[20];
  	
  	iPad3Gui = GameObject.Find("iPad3Gui");
  	phoneGui = GameObject.Find("PhoneGui");
  	
    if(Screen.width >= 2048 || Screen.width >= 1536)
    {
       if((bool)phoneGui)
       {
			phoneGui.SetActiveRecursively(false);
       }
    }
    else if((bool)iPad3Gui)
    {
		iPad3Gui.SetActiveRecursively(false);
    }
    
    
    
    checkerTraki = new ColliderFlag();
    checkerUt = new ColliderFlag();
  Chechker=GameObject.Find("checker");
  
    #region Lists
    ModeDescriptor = new List<string>();
    GameModeNames = new List<string>();
    utPropList=new List<CarProperties>();
    //--------
    LevelHaulage = new List<LevelDescriptor>();
    LevelSkillFull = new List<LevelDescriptor>();
    //-------
    Traktors = new List<TraktorAttribute>();
    
    buyedTractor = new int[10];

    #endregion
	
    #region GameObjectFind
    mainCam=GameObject.Find("Main Camera");
    GarageCam=GameObject.Find("GarageCamera");
    LevelTrakiCam=GameObject.Find("LevelTrakiCamera");
    TargetArrow=GameObject.Find("path_arrow");
	
	IngameGuiHaulage=GameObject.Find("ingameGUI");
	IngameGuiHaulageBanner=GameObject.Find("ingameGUI_iphone");
	IngameGuiPractice=GameObject.Find("ingameGUIPractice");
	IngameGuiPractice1=GameObject.Find("ingameGUIPractice1");

    LeftButtonPractice=GameObject.Find("iranyitonyil_balra1");
    RightButtonPractice=GameObject.Find("iranyitonyil_jobbra1");
    LeftButtonDelivery=GameObject.Find("iranyitonyil_balra");
    RightButtonDelivery=GameObject.Find("iranyitonyil_jobbra");
    
    LeftButtonPractice1=GameObject.Find("iranyitonyil_balra2");
    RightButtonPractice1=GameObject.Find("iranyitonyil_jobbra2");
    LeftButtonDelivery1=GameObject.Find("iranyitonyil_balra3");
    RightButtonDelivery1=GameObject.Find("iranyitonyil_jobbra3");
    
    IngameGui = IngameGuiPractice;
    
    MainMenuGui=GameObject.Find("MainMenuGui");
    Garage=GameObject.Find("Garage");
    TraktorTerrain=GameObject.Find("tractor_terrain1");
    
    PlayScreenGui=GameObject.Find("PlayMenu");
    PlayScreen01Gui=GameObject.Find("PlayMenuLevelNewTractor");
    
    PlayScreen01Gui_iphone=GameObject.Find("PlayMenuLevelNewTractor_iphone");
    A_TargetFinish = GameObject.Find("Audio_Target_finished");
    
    CargoUnJoinerButton=GameObject.Find("ingame_connect");
    CargoUnJoinerButton.SetActiveRecursively(false);
		
		CargoUnJoinerButton1=GameObject.Find("ingame_connect1");
    CargoUnJoinerButton1.SetActiveRecursively(false);
		
		CargoUnJoinerButton2=GameObject.Find("ingame_connect2");
    CargoUnJoinerButton2.SetActiveRecursively(false);
		
		CargoUnJoinerButton_iphone=GameObject.Find("ingame_connect_iphone");
    CargoUnJoinerButton_iphone.SetActiveRecursively(false);
    
    HelpButton = GameObject.Find("ingame_help");
    HelpButton_iphone = GameObject.Find("ingame_help_iphone");
    
    MainMusic=GameObject.Find("MainMusic");
    #endregion
    
    //Setting Quality Levels    
  	QualitySettings.SetQualityLevel(0);
  	
    //GameLevels Init
    InitGameLevels();  
    InitBuyedTractorArray();  
    
    // Enable MultiTouch for Android
    Input.multiTouchEnabled = true;
    
  }
  public void InitRects()
  {
     	GameObject InputGasBtn = GameObject.Find("iranyitonyil_gas");
		Rect btnRect = InputGasBtn.guiTexture.pixelInset;
		Vector3 v;
		v = new Vector3( InputGasBtn.guiTexture.transform.position.x, InputGasBtn.guiTexture.transform.position.y, InputGasBtn.guiTexture.transform.position.z);
		v.x = Screen.width * v.x;
		v.y = Screen.height * v.y;
		gasRect = new Rect(v.x + btnRect.x, v.y + btnRect.y, btnRect.width + 10, btnRect.height + 10);
		
     	GameObject InputBrakeBtn = GameObject.Find("iranyitonyil_brake");
		btnRect = InputBrakeBtn.guiTexture.pixelInset;
		v = new Vector3( InputBrakeBtn.guiTexture.transform.position.x, InputBrakeBtn.guiTexture.transform.position.y, InputBrakeBtn.guiTexture.transform.position.z);
		v.x = Screen.width * v.x;
		v.y = Screen.height * v.y;
		brakeRect = new Rect(v.x + btnRect.x, v.y + btnRect.y, btnRect.width + 10, btnRect.height + 10);
		
		if(!bEnableAccelerator)
		{
			//Mozgó gomb
			GameObject LeftBtn = GameObject.Find("iranyitonyil_balra");
			if(!(LeftBtn))
			{
				LeftBtn  = GameObject.Find("iranyitonyil_balra1");
			}
			if(!(LeftBtn))
			{
				LeftBtn  = GameObject.Find("iranyitonyil_balra2");
			}
			if(!(LeftBtn))
			{
				LeftBtn  = GameObject.Find("iranyitonyil_balra3");
			}
			
			btnRect = LeftBtn.guiTexture.pixelInset;
			v = new Vector3( LeftBtn.guiTexture.transform.position.x, LeftBtn.guiTexture.transform.position.y, LeftBtn.guiTexture.transform.position.z);
			v.x = Screen.width * v.x;
			v.y = Screen.height * v.y;
			leftRect = new Rect(v.x + btnRect.x, v.y + btnRect.y, btnRect.width + 10, btnRect.height + 10);
			
			
			
			GameObject RightBtn = GameObject.Find("iranyitonyil_jobbra");
			if(!(RightBtn))
			{
				RightBtn  = GameObject.Find("iranyitonyil_jobbra1");
			}
			if(!(RightBtn))
			{
				RightBtn  = GameObject.Find("iranyitonyil_jobbra2");
			}
			if(!(RightBtn))
			{
				RightBtn  = GameObject.Find("iranyitonyil_jobbra3");
			}
			btnRect = RightBtn.guiTexture.pixelInset;
			v = new Vector3( RightBtn.guiTexture.transform.position.x, RightBtn.guiTexture.transform.position.y, RightBtn.guiTexture.transform.position.z);
			v.x = Screen.width * v.x;
			v.y = Screen.height * v.y;
			rightRect = new Rect(v.x + btnRect.x, v.y + btnRect.y, btnRect.width + 10, btnRect.height + 10);
		}
		else
		{
			leftRect = new Rect(0, 0, 0, 0);
			rightRect = new Rect(0, 0, 0, 0);
		}
  }
  //-------------------------------------------------------
  public void Load()
  {
    try
    {
      FileInfo fileInfo = GetPlayerDataFileInfo();
      if(fileInfo.Exists)
      {
        using (BinaryReader sr = new BinaryReader(fileInfo.OpenRead()))
        {
          CoinNum = sr.ReadInt32();
          
          for(int i=0; i<10; i++)
          {
            buyedTractor[i] = sr.ReadInt32();
          }
          int levelCount=LevelHaulage.Count;
          for(int i=0; i<levelCount; i++)
          {
            LevelHaulage[i].bSelected=sr.ReadBoolean();
            LevelHaulage[i].bOldSelectedSate=sr.ReadBoolean();
            LevelHaulage[i].iStarNum=sr.ReadInt32();
            LevelHaulage[i].bUnlocked=sr.ReadBoolean();
          }
          int tractorCount=Traktors.Count;
          for(int i=0; i<tractorCount; i++)
          {
            Traktors[i].iCurrentFuel = (float)sr.ReadDouble();
          }
          SoundFxValue= sr.ReadDouble();
          MusicValue= sr.ReadDouble();
          bCoinBuyed = sr.ReadBoolean();
          //read version
          string current_version = sr.ReadString ();
          if(current_version == "version 1.2")
          {
          	bUnlimitedFuel  = sr.ReadBoolean();
            bPlayHavenUpdated = true;
          }
          else if(current_version == "version 1.3")
          {
            	bUnlimitedFuel  = sr.ReadBoolean();
            	bPlayHavenUpdated = sr.ReadBoolean();
            	bUpdateScreenShowed = sr.ReadBoolean();
            	bEnableAccelerator = sr.ReadBoolean();
            	LowPassKernelWidthInSeconds = sr.ReadDouble();
            	//Expert presentation detail
            	HqTerrain  = sr.ReadBoolean();
            	if(HqTerrain)
            	{
            		QualitySettings.DecreaseLevel();
            	}
            	else
            	{
            		QualitySettings.IncreaseLevel();
            	}
          }

          if(bCoinBuyed)
          {
            TSLogger.DEBUG("LOAD", "bCoinBuyed");
            enableBanner = false;
          }
          
          
          setSoundValue();
          
    	  sr.Close();
        }
      }
      else
      {
        Save();
      }
    }
    catch(Exception err)
    {
      TSLogger.ERROR("Load Error:", err.Message);
    }
    initBanner();
    bSaveLoaded = true;
  }
  //Set Settings , load end
  //Graphical, Sound, others
  public void setSoundValue()
  {
    GameObject MainMusic=GameObject.Find("MainMusic");
    GameObject mainCam=GameObject.Find("Main Camera");
    GameObject ConnectSound=GameObject.Find("ConnectSound");
    GameObject levelOverSound=GameObject.Find("LevelOverSound");
    GameObject coinSound=GameObject.Find("CoinSound");
    GameObject buttonSound=GameObject.Find("buttonSound");
    
     if(MainMusic)
     {
       MainMusic.audio.volume = (float)MusicValue/100;
     }

     if(mainCam)
     {
     	AudioSource audio = mainCam.GetComponent<AudioSource>();
       	if(audio)
       	{
       		audio.volume = (float)SoundFxValue/100;
       	}
     }
     
     if(ConnectSound)
     {
       ConnectSound.audio.volume = (float)SoundFxValue/100;
     }

     
     if(levelOverSound)
     {
       levelOverSound.audio.volume = (float)SoundFxValue/100;
     }
     if(coinSound)
     {
       coinSound.audio.volume = (float)SoundFxValue/100;
     }
     if(buttonSound)
     {
       buttonSound.audio.volume = (float)SoundFxValue/100;
     }
  }
  
  //Save game state
  public void Save()
  {
    if(bGameStart)
    {
      try
      {
        FileInfo fileInfo = GetPlayerDataFileInfo();
        if(fileInfo.Exists)
        {
          fileInfo.Delete();
        }
        using (BinaryWriter sw = new BinaryWriter(fileInfo.OpenWrite()))
        {
          sw.Write(CoinNum);
          for(int i=0; i<10; i++)
          {
            sw.Write(buyedTractor[i]);
          }
          int levelCount=LevelHaulage.Count;
          for(int i=0; i<levelCount; i++)
          {
            LevelDescriptor ld=(LevelDescriptor)LevelHaulage[i];
            sw.Write(ld.bSelected);
            sw.Write(ld.bOldSelectedSate);
            sw.Write(ld.iStarNum);
            sw.Write(ld.bUnlocked);
          }
          int tractorCount=Traktors.Count;
          for(int i=0; i<tractorCount; i++)
          {
            TraktorAttribute td=(TraktorAttribute)Traktors[i];
            sw.Write((double)td.iCurrentFuel);
          }
          sw.Write(SoundFxValue);
          sw.Write(MusicValue);
          sw.Write(bCoinBuyed);
          //Version writing
          string CURRENT_VERSION = "version 1.3";
          sw.Write(CURRENT_VERSION);
          sw.Write(bUnlimitedFuel);
          sw.Write(bPlayHavenUpdated);
          sw.Write(bUpdateScreenShowed);
          sw.Write(bEnableAccelerator);
          sw.Write(LowPassKernelWidthInSeconds);
          //----
          sw.Write(HqTerrain);
          
          sw.Flush();
          sw.Close();
        }
      }
      catch (Exception err)
      {
        TSLogger.ERROR("Save Error:", err.Message);
      }
    }
  }
  
	void OnApplicationPause(bool pause) 
	{
		string eventName = "aplication_paused";
		string stateName = String.Empty;
		
		if(pause == true)
		{
			Debug.Log ("Application paused\n");
			enableBanner	= false;
			bAplicationPaused = true;
		
		}
		else
		{
			GetPlayerTapPointsTotal();
			Debug.Log ("Application activated\n");
			if(bCoinBuyed == false)
			{
				enableBanner	= true;
			}
			eventName = "aplication_resumed";
			
			if(bAplicationPaused == true)
			{
				if(bIntersitialShowed == false)
        		{
			        if(bCoinBuyed == false)
			        {
			          if(bShowed == false)
			          {
            			bShowed = true;
			          }
			        }
        		}
        		bAplicationPaused = false;
			}	
			
			
			bIntersitialShowed = false;
			
			
		}
		
		Save();

		switch(GameState)
		{
			case 999:
				stateName = "NOT YET STARTRED";
				break;
			case (int)GameStates.GARAGE:
				stateName = "GARAGE";
				break;
				
			case (int)GameStates.MAINMENU:
				stateName = "MAIN MENU";
				break;

			case (int)GameStates.OPTIONS:
				stateName = "OPTIONS";
				break;

			case (int)GameStates.BUYSTATE:
				stateName = "COINSHOP";
				break;

			case (int)GameStates.LEVELSELECT:
				stateName = "LEVEL SELECTOR DELIVERY";
				break;

			case (int)GameStates.TURNDATA:
				if(GameMode == (int)GameModeNum.HAULAGE)
				{
					stateName = "IN GAME DELIVERY";
				}
				if(GameMode == (int)GameModeNum.PRACTICE)
				{
					stateName = "IN GAME PRACTICE";
				}
				break;
			default:
				break;
		}
		
		Dictionary<string,string> myparams = new Dictionary<string,string>();
        myparams.Add("GameState", stateName);
        
        FlurryAndroid.logEvent(eventName, myparams, false	);
	}
  void OnApplicationQuit()
  {
      FlurryAndroid.onEndSession();
      Save();
  }
  public void OnTriggerEnter(Collider other)
  {
  }
  
  //trakcás
  public void TriggerEnterCar(Collider other)
  {
  if(GameMode==(int)GameModeNum.HAULAGE)
  {
  	if(other.name=="Plane")
  	{
  		checkerTraki.PlaneCollider = true;
  		}
  	if(other.name=="Wall01")
  	{
  		checkerTraki.Wall01Collider = true;
  		}
  	if(other.name=="Wall02")
  	{
  		checkerTraki.Wall02Collider = true;
  		}
  	if(other.name=="Wall03")
  	{
  		checkerTraki.Wall03Collider = true;
  		}
  	if(other.name=="Wall04")
  	{
  		checkerTraki.Wall04Collider = true;
  		}
  	} 
  }
  //--------------------------------------------
  //trakcás
  public void TriggerExitCar(Collider other)
  {
  if(GameMode==(int)GameModeNum.HAULAGE)
  {
  	if(other.name=="Plane")
  	{
  		checkerTraki.PlaneCollider = false;
  		}
  	if(other.name=="Wall01")
  	{
  		checkerTraki.Wall01Collider = false;
  		}
  	if(other.name=="Wall02")
  	{
  		checkerTraki.Wall02Collider = false;
  		}
  	if(other.name=="Wall03")
  	{
  		checkerTraki.Wall03Collider = false;
  		}
  	if(other.name=="Wall04")
  	{
  		checkerTraki.Wall04Collider = false;
  		}
  	} 
  }
  //--------------------------------------------
  //trakcás
  public void TriggerStayCar(Collider other)
  {
  }
  
  public void StopTractor()
  {
    if ((bool) pcarSc && (bool) pcarSc.carObj)
    {
      CarControll carController = (CarControll) pcarSc.carObj.GetComponent(typeof (CarControll));
      carController.StopTractor();
      try
      {
        
        UnityEngine.Object[] objects = FindObjectsOfType(typeof( GameObject ));
        {
            foreach (UnityEngine.Object gO in objects)
            {
                GameObject go = (GameObject)gO;
                if (go != null)
                    go.SendMessage("OnPauseGame", SendMessageOptions.DontRequireReceiver);
            }
        }
      }
      catch(Exception)
      {
      } 
    }
  }

  //-----------------------
  //traktoros
  public void TriggerEnterUT(Collider other)
  {
    if(bCargoJoined)
    {
      if(GameMode==(int)GameModeNum.HAULAGE)
      {
        if(other.name=="Plane")
        {
          checkerUt.PlaneCollider = true;
        }
        if(other.name=="Wall01")
        {
          checkerUt.Wall01Collider = true;
        }
        if(other.name=="Wall02")
        {
          checkerUt.Wall02Collider = true;
        }
        if(other.name=="Wall03")
        {
          checkerUt.Wall03Collider = true;
        }
        if(other.name=="Wall04")
        {
          checkerUt.Wall04Collider = true;
        }
      }
    }
  }
  //--------------------------------------------
  //trakcás
  public void TriggerExitUT(Collider other)
  {
  	if(GameMode==(int)GameModeNum.HAULAGE)
  	{
      if(other.name=="Plane")
      {
        checkerUt.PlaneCollider = false;
      }
      if(other.name=="Wall01")
      {
        checkerUt.Wall01Collider = false;
      }
      if(other.name=="Wall02")
      {
        checkerUt.Wall02Collider = false;
      }
      if(other.name=="Wall03")
      {
        checkerUt.Wall03Collider = false;
      }
      if(other.name=="Wall04")
      {
        checkerUt.Wall04Collider = false;
      }
    } 
  }
  //-----
  //kezdésnél, ha egyik sem vett volna meg, kezdő traktort megvesszük alapból
  void InitBuyedTractorArray()
  {
    for(int i=0; i<10;i++)
    {
      buyedTractor[i]=0;
    }
    buyedTractor[0]=1;
  }
  //-----
  public bool isTractorBuyed(int tractorNum)
  {
    if(buyedTractor[tractorNum]==1){
      return true;
    }
    else{
      return false;
    }
  }
  void InitGameLevels()
  {
    for(int i=0;i<LevelNumPerGameMode;i++)
    {
      LevelDescriptor LD = new LevelDescriptor();
      if(i == 0)
      	LD.Init(true,i+1,0,true,0);
      else
      	LD.Init(false,i+1,0, false, 0);
      	
      LevelHaulage.Add(LD);
    }
    
    for(int i=0;i<LevelNumPerGameMode;i++)
    {
      LevelDescriptor LD = new LevelDescriptor();
      if(i == 0)
      	LD.Init(true,i+1,0,true,0);
      else
      	LD.Init(false,i+1,0, false, 0);
      	
      LevelSkillFull.Add(LD);

    }
    
  }
  public void ChangeBgTexture()
  {
    //______GARAGE_________//
     if(GameState == (int)GameStates.GARAGE || 
     GameState == (int)GameStates.OPTIONS || 
     GameState == (int)GameStates.BUYSTATE || 
     GameState == (int)GameStates.MODESELECT || 
     GameState == (int)GameStates.LEVELSELECT || 
     GameState == (int)GameStates.TRACTORBUY
     )
     {
      GameObject bckgrnd_garage = GameObject.Find ("bckgrnd_garage");
      if (bckgrnd_garage)
      {
        GUITexture guiTexture = bckgrnd_garage.GetComponent<GUITexture>();
        if(Screen.width >= 1024 || Screen.width >= 768)
        {
         if(Screen.width >= 2048 || Screen.width >= 1536)
         {
          int width = 2048;
          int height = 1536;
          Texture tex = (Texture) Resources.Load("MainMenu/garage_2048");
          guiTexture.texture = tex;
          guiTexture.pixelInset = new Rect(-width/2, -height/2, width, height);
         } 
         else
         {
			int width = Screen.width;
          	int height = Screen.height;
			if(Screen.width == 768)
			{
				width = Screen.height;
				width = Screen.width;
			}
			if(Screen.width == 1536)
			{
				width = Screen.height;
				width = Screen.width;
			}
          Texture tex = (Texture) Resources.Load("MainMenu/garage_1024");
          guiTexture.texture = tex;
          guiTexture.pixelInset = new Rect(-width/2, -height/2, width, height);
         }
      
        }
        if(Screen.width == 960 || Screen.width == 640)
        {
          int width = 960;
          int height = 640;
          Texture tex = (Texture) Resources.Load("MainMenu/garage_960");
          guiTexture.texture = tex;
          guiTexture.pixelInset = new Rect(-width/2, -height/2, width, height);
        }
        if(Screen.width == 480 || Screen.width == 320)
        {
          int width = 480;
          int height = 320;
          Texture tex = (Texture) Resources.Load("MainMenu/garage_960");
          guiTexture.texture = tex;
          guiTexture.pixelInset = new Rect(-width/2, -height/2, width, height);
        }
      }
    }
    /*_____MAIN MENU_____*/
     if(GameState == (int)GameStates.MAINMENU)
     {
      GameObject bckgrnd_mainmenu = GameObject.Find ("bckgrnd_mainmenu");
      if (bckgrnd_mainmenu)
      {
        GUITexture guiTexture = bckgrnd_mainmenu.GetComponent<GUITexture>();
        if(Screen.width >= 1024 || Screen.width >= 768)
        {
         if(Screen.width >= 2048 || Screen.width >= 1536)
         {
          int width = 2048;
          int height = 1536;
          Texture tex = (Texture) Resources.Load("MainMenu/mm_2048");
          guiTexture.texture = tex;
          guiTexture.pixelInset = new Rect(-width/2, -height/2, width, height);
         }
         else 
         {
            int width = Screen.width;
            int height = Screen.height;
			if(Screen.width == 768 )
			{
				width = Screen.height;
				width = Screen.width;
			}
			if(Screen.width == 1536)
			{
				width = Screen.height;
				width = Screen.width;
			}
          Texture tex = (Texture) Resources.Load("MainMenu/mm_1024");
          guiTexture.texture = tex;
          guiTexture.pixelInset = new Rect(-Screen.width/2, -Screen.height/2, Screen.width, Screen.height);
         }
         
        }
        if(Screen.width == 960 || Screen.width == 640)
        {
          int width = 960;
          int height = 640;
          Texture tex = (Texture) Resources.Load("MainMenu/mm_960");
          guiTexture.texture = tex;
          guiTexture.pixelInset = new Rect(-width/2, -height/2, width, height);
        }
        if(Screen.width == 480 || Screen.width == 320)
        {
          int width = 480;
          int height = 320;
          Texture tex = (Texture) Resources.Load("MainMenu/mm_960");
          guiTexture.texture = tex;
          guiTexture.pixelInset = new Rect(-width/2, -height/2, width, height);
        }
      }
     }
  }
  //Sets the Gui texture corresponding for the screen resolution
  public void CheckGameMode()
  {
  	if(!bGuiMainAwaked)
  	{
  		return;
  	}
  	
  	if(TempGameState == GameState)
  	{
  		return;
  	}
  	
  	TempGameState = GameState;
    switch(GameState)
    {
      case (int)GameStates.GARAGE: //garage
      
        Save(); //save progress

        IngameGuiHaulage.SetActiveRecursively(false);
		IngameGuiHaulageBanner.SetActiveRecursively(false);

        IngameGuiPractice.SetActiveRecursively(false);
        IngameGuiPractice1.SetActiveRecursively(false);
        TargetArrow.SetActiveRecursively(false);
        GarageCam.camera.enabled=true;
        GarageCam.SetActiveRecursively(true);
        LevelTrakiCam.camera.enabled=false;
        LevelTrakiCam.SetActiveRecursively(false);
        ShowIngameMenu(false);
        MainMenuGui.SetActiveRecursively(false);
        Garage.SetActiveRecursively(true);
        ChangeBgTexture();
        if(PlayScreenGui)
        {
          PlayScreenGui.SetActiveRecursively(true);
        }
        if(PlayScreen01Gui)
        {
          PlayScreen01Gui.SetActiveRecursively(false);
        }
			if(PlayScreen01Gui_iphone)
			{
        	PlayScreen01Gui_iphone.SetActiveRecursively(false);
        }
        MainMusic.SetActiveRecursively(true);
	    EnableBacgroundEffect(false);
	    
	    enableBanner	= true;
        bEnableCheckJoin=true;
        bJoined=false;
        break;
      case (int)GameStates.MAINMENU: //main menu

        IngameGuiHaulage.SetActiveRecursively(false);
        IngameGuiPractice.SetActiveRecursively(false);
        IngameGuiPractice1.SetActiveRecursively(false);
        
		    IngameGuiHaulageBanner.SetActiveRecursively(false);
        GarageCam.SetActiveRecursively(false);
        GarageCam.camera.enabled=false;
        LevelTrakiCam.camera.enabled=false;
        LevelTrakiCam.SetActiveRecursively(false);
        TargetArrow.SetActiveRecursively(false);
        ShowIngameMenu(false);
        
        MainMenuGui.SetActiveRecursively(true);
        MainMusic.SetActiveRecursively(true);
        ChangeBgTexture();
        Garage.SetActiveRecursively(false);
        if(PlayScreenGui)
        {
          PlayScreenGui.SetActiveRecursively(true);
        }
        if(PlayScreen01Gui)
        {
          PlayScreen01Gui.SetActiveRecursively(false);
        }
        //Background sound
        EnableBacgroundEffect(false);
        //Banner
        enableBanner	= true;
        
        Save();
        
        break;
      case (int)GameStates.OPTIONS: //options
        Save();
      
        IngameGuiHaulage.SetActiveRecursively(false);
        IngameGuiPractice.SetActiveRecursively(false);
        IngameGuiPractice1.SetActiveRecursively(false);
		    IngameGuiHaulageBanner.SetActiveRecursively(false);
        GarageCam.SetActiveRecursively(false);
        GarageCam.camera.enabled=false;
        LevelTrakiCam.camera.enabled=false;
        LevelTrakiCam.SetActiveRecursively(false);
        ShowIngameMenu(false);
        MainMenuGui.SetActiveRecursively(false);
        Garage.SetActiveRecursively(false);
        TargetArrow.SetActiveRecursively(false);
        
        if(PlayScreenGui)
        {
          PlayScreenGui.SetActiveRecursively(true);
        }
        if(PlayScreen01Gui)
        {
          PlayScreen01Gui.SetActiveRecursively(false);
        } 
        ChangeBgTexture();
		MainMusic.SetActiveRecursively(true);
	    EnableBacgroundEffect(false);
	    
	    enableBanner	= true;
        break;
      case (int)GameStates.BUYSTATE: //coin shop
        Save();
      
        IngameGuiHaulage.SetActiveRecursively(false);
        IngameGuiPractice.SetActiveRecursively(false);
        IngameGuiPractice1.SetActiveRecursively(false);
		    IngameGuiHaulageBanner.SetActiveRecursively(false);
        GarageCam.SetActiveRecursively(false);
        GarageCam.camera.enabled=false;
        LevelTrakiCam.camera.enabled=false;
        LevelTrakiCam.SetActiveRecursively(false);
        ShowIngameMenu(false);
        MainMenuGui.SetActiveRecursively(false);
        Garage.SetActiveRecursively(false);
        TargetArrow.SetActiveRecursively(false);
        if(PlayScreenGui)
        {
          PlayScreenGui.SetActiveRecursively(true);
        }
        if(PlayScreen01Gui)
        {
          PlayScreen01Gui.SetActiveRecursively(false);
        } 
        MainMusic.SetActiveRecursively(true);
        ChangeBgTexture();
        EnableBacgroundEffect(false);
	    
	    enableBanner	= true;
        FlurryAndroid.logEvent("coinshop_screen", false);
        break;
      case (int)GameStates.MODESELECT:
      case (int)GameStates.LEVELSELECT: //level selectors
        Save();
      
        IngameGuiHaulage.SetActiveRecursively(false);
        IngameGuiPractice.SetActiveRecursively(false);
        IngameGuiPractice1.SetActiveRecursively(false);
		    IngameGuiHaulageBanner.SetActiveRecursively(false);
        GarageCam.SetActiveRecursively(false);
        GarageCam.camera.enabled=false;
        LevelTrakiCam.camera.enabled=false;
        LevelTrakiCam.SetActiveRecursively(false);
        ShowIngameMenu(false);
        MainMenuGui.SetActiveRecursively(false);
        Garage.SetActiveRecursively(true);
        TargetArrow.SetActiveRecursively(false);
        if(PlayScreenGui)
        {
          PlayScreenGui.SetActiveRecursively(true);
        }
        if(PlayScreen01Gui)
        {
          PlayScreen01Gui.SetActiveRecursively(false);
        } 
        ChangeBgTexture();
        MainMusic.SetActiveRecursively(true);
        EnableBacgroundEffect(false);
        
        enableBanner	= true;
        if(GameState == (int)GameStates.LEVELSELECT)
        {
        		bIntersitialShowed = true;
          if(bCoinBuyed == false)
          {
          	if(bShowed == false)
          	{
          		TSLogger.DEBUG("[CHARTBOOST]","GameState == 6");
	            ChartBoostAndroid.showInterstitial(null);
	            bShowed = true;
          	}
          }
        }
        break;
      case (int)GameStates.TRACTORBUY: //tractor selector
        Save();
      
        IngameGuiHaulage.SetActiveRecursively(false);
        IngameGuiPractice.SetActiveRecursively(false);
        IngameGuiPractice1.SetActiveRecursively(false);
		    IngameGuiHaulageBanner.SetActiveRecursively(false);
        GarageCam.SetActiveRecursively(false);
        GarageCam.camera.enabled=false;
        LevelTrakiCam.camera.enabled=true;
        LevelTrakiCam.SetActiveRecursively(true);
        ShowIngameMenu(false);
        MainMenuGui.SetActiveRecursively(false);
        Garage.SetActiveRecursively(true);
        TargetArrow.SetActiveRecursively(false);
        ChangeBgTexture();
        if(PlayScreenGui)
        {
          PlayScreenGui.SetActiveRecursively(true);
        }
        if(PlayScreen01Gui)
        {
          PlayScreen01Gui.SetActiveRecursively(true);
        }
        MainMusic.SetActiveRecursively(true);
        EnableBacgroundEffect(false);
        
        enableBanner	= true;
        break;
      case (int)GameStates.UNLOCKALL: //animation
        Save();
      
        IngameGuiHaulage.SetActiveRecursively(false);
        IngameGuiPractice.SetActiveRecursively(false);
        IngameGuiPractice1.SetActiveRecursively(false);
		    IngameGuiHaulageBanner.SetActiveRecursively(false);
        GarageCam.SetActiveRecursively(false);
        GarageCam.camera.enabled=false;
        LevelTrakiCam.camera.enabled=false;
        LevelTrakiCam.SetActiveRecursively(false);
        ShowIngameMenu(false);
        MainMenuGui.SetActiveRecursively(false);
        Garage.SetActiveRecursively(false);
        if(PlayScreenGui)
        {
          PlayScreenGui.SetActiveRecursively(true);
        }
        if(PlayScreen01Gui)
        {
          PlayScreen01Gui.SetActiveRecursively(false);
        } 
        MainMusic.SetActiveRecursively(true);
        
        //Background sound
        EnableBacgroundEffect(false);
        //Banner
        enableBanner	= true;

        TargetArrow.SetActiveRecursively(false);
        break;
      case (int)GameStates.TURNDATA: //in game
        Save();
      
        IngameGuiHaulage.SetActiveRecursively(false);
        IngameGuiPractice.SetActiveRecursively(false);
        IngameGuiPractice1.SetActiveRecursively(false);
		    IngameGuiHaulageBanner.SetActiveRecursively(false);
        GarageCam.SetActiveRecursively(false);
        GarageCam.camera.enabled=false;
        LevelTrakiCam.camera.enabled=false;
        LevelTrakiCam.SetActiveRecursively(false);
        ShowIngameMenu(true);
        
        MainMusic.SetActiveRecursively(false);
        EnableBacgroundEffect(true);
        
        MainMenuGui.SetActiveRecursively(false);
        Garage.SetActiveRecursively(false);
        if(PlayScreenGui)
        {
          PlayScreenGui.SetActiveRecursively(false);
        }
        if(PlayScreen01Gui)
        {
          PlayScreen01Gui.SetActiveRecursively(false);
        } 
        if(GameMode == (int)GameModeNum.HAULAGE)
        {
          TargetArrow.SetActiveRecursively(true);
          enableBanner	= true;
        }
        else
        {
          enableBanner	= true;
          TargetArrow.SetActiveRecursively(false);
        }
        if(!isInitPlayerCar)
        {
          InitPlayerCarSettings();
          isInitPlayerCar = true;
        }
        break;
    }
  }
  //Open or close the camera
	public void ShowIngameMenu(bool show)
	{
		bIngameMenuActive = show;

		if(GameMode == (int)GameModeNum.HAULAGE)
		{
			if(bCoinBuyed)
			{
				IngameGui = IngameGuiHaulage;
			}
			else
			{
				IngameGui = IngameGuiHaulageBanner;
			}
		}
		else
		{
			if(bCoinBuyed)
			{
				IngameGui = IngameGuiPractice1;
			}
			else
			{
				IngameGui = IngameGuiPractice;
			}
		}


		IngameGui.SetActiveRecursively(show);
		
		if(bEnableAccelerator)
		{
			if(GameMode == (int)GameModeNum.PRACTICE)
			{
				if(bCoinBuyed)
				{
					LeftButtonPractice1.SetActiveRecursively(false);
					RightButtonPractice1.SetActiveRecursively(false);

				}
				else
				{
					LeftButtonPractice.SetActiveRecursively(false);
					RightButtonPractice.SetActiveRecursively(false);
				}
			}
			if(GameMode == (int)GameModeNum.HAULAGE)
			{
				if(bCoinBuyed)
				{
					LeftButtonDelivery.SetActiveRecursively(false);
					RightButtonDelivery.SetActiveRecursively(false);
				}
				else
				{
					LeftButtonDelivery1.SetActiveRecursively(false);
					RightButtonDelivery1.SetActiveRecursively(false);
				}
				
			}
		}
		
		
		if(!show)
		{
		  EnableCarSound(false);
		  PauseGame();
		  bPause = true;
		  
		  bEnableTimer = false;
		}
		else
		{
			if(GameMode != (int)GameModeNum.HAULAGE)
			{
		  		HelpButton.SetActiveRecursively(false);
				HelpButton_iphone.SetActiveRecursively(false);
			}
			else
			{
				if(bCoinBuyed)
				{
			  		HelpButton.SetActiveRecursively(true);
			  		GameObject go = GameObject.Find ("ingame_fuel");
			  		if(go)
			  		{
			  			go.SetActiveRecursively(false);
			  		}
				}
				else
				{
					HelpButton_iphone.SetActiveRecursively(true);
			  		GameObject go = GameObject.Find ("ingame_fuel_iphone");
			  		if(go)
			  		{
			  			go.SetActiveRecursively(false);
			  		}
				}
					
			}
			if(GameMode == (int)GameModeNum.HAULAGE)
			{
				if(bCoinBuyed)
				{
					SetDefaultCargoJoinerButtonAlpha();
			  		CargoUnJoinerButton.SetActiveRecursively(bCargoJoined);
				}
				else
				{
					SetDefaultCargoJoinerButtonAlpha();
			  		CargoUnJoinerButton_iphone.SetActiveRecursively(bCargoJoined);
				}
			}
			else
			{
				if(bCoinBuyed)
				{
					SetDefaultCargoJoinerButtonAlpha();
			  		CargoUnJoinerButton2.SetActiveRecursively(bCargoJoined);
				}
				else
				{
					SetDefaultCargoJoinerButtonAlpha();
			  		CargoUnJoinerButton1.SetActiveRecursively(bCargoJoined);
				}
			}
		  EnableCarSound(true);
		  if(bPause)
		  {
		    ResumeGame();
		    bPause = false;
		  }
		  
		  bEnableTimer = true;
		  InitRects();
		}
	}
  //Useful to hit button
  public bool HitTest(GameObject button, Vector2 pos)
  {
  	if(button)
  	{
	    Rect btnRect = button.guiTexture.pixelInset;
	    Vector3 v = new Vector3( button.guiTexture.transform.position.x, button.guiTexture.transform.position.y, button.guiTexture.transform.position.z);
	    v.x = Screen.width * v.x;
	    v.y = Screen.height * v.y;
	    Rect btn = new Rect(v.x + btnRect.x, v.y + btnRect.y, btnRect.width + 10, btnRect.height + 10);
	    
	    bool hit = btn.Contains(new Vector3(pos.x, pos.y, 0.0f));
	    
	    return hit;
  	}
    return false;
  }
  
  //Dinámikus gomb kezelése
	public bool HandleTouch()
	{
		 if (bShowFuelEmpty)
		 {
		 	return false;
		 }

	  if((bool)pcarSc && (bool)pcarSc.carObj)
	  {
	  	int touchCount = Input.touchCount;
		bGasPressed = false;
		for (int i=0; i < touchCount; i++)
		{
			Touch touch = Input.GetTouch (i);
			if (gasRect.Contains (touch.position))
			{
				if (touch.phase != TouchPhase.Ended && touch.phase != TouchPhase.Canceled)
				{
					pcarSc.Gas ();
					bGasPressed = true;
				}
			} 

			if (brakeRect.Contains (touch.position)) {
				if (touch.phase != TouchPhase.Ended && touch.phase != TouchPhase.Canceled)
					pcarSc.Brake ();
			}
			if (leftRect.Contains (touch.position)) {
				if (touch.phase != TouchPhase.Ended && touch.phase != TouchPhase.Canceled)
					pcarSc.GoLeft ();
			}
			if (rightRect.Contains (touch.position)) {
				if (touch.phase != TouchPhase.Ended && touch.phase != TouchPhase.Canceled)
					pcarSc.GoRight ();
			}
		}
	  }
	  
	  
	  return false;
	}
  
  /////////////////////////////////////
//   Pause and resume
  /////////////////////////////////////
  
  public void PauseGame()
  {
    try
    {
      
      UnityEngine.Object[] objects = FindObjectsOfType(typeof( GameObject ));
      {
          foreach (UnityEngine.Object gO in objects)
          {
              GameObject go = (GameObject)gO;
              if (go != null)
                  go.SendMessage("OnPauseGame", SendMessageOptions.DontRequireReceiver);
          }
      }
    }
    catch(Exception)
    {
    } 
    bPause = true;
  }
  
  public void ResumeGame()
  {
    try
    {
      UnityEngine.Object[] objects = FindObjectsOfType(typeof( GameObject ));
      {
          foreach (UnityEngine.Object gO in objects)
          {
              GameObject go = (GameObject)gO;
              if (go != null)
                  go.SendMessage("OnResumeGame", SendMessageOptions.DontRequireReceiver);
          }
      }
    }
    catch(Exception)
    {
    }
    
    bPause = false;
  }
  public void EnableCarSound(bool enable)
  {
    if(enable)
    {
      if ((bool) pcarSc && (bool) pcarSc.carObj)
      {
        pcarSc.carObj.audio.enabled = true;
        pcarSc.carObj.audio.Play();
      }
    }
    else
    {
      if ((bool) pcarSc && (bool) pcarSc.carObj)
      {
        pcarSc.carObj.audio.enabled = false;
      }
    }
  }
  //Player car inits
  public void InitPlayerCarSettings()
  {
    playerCar = GameObject.Find ("PlayerCar");
    pcarSc = (PlayerCar)playerCar.GetComponent(typeof (PlayerCar));
    pcarSc.InitPlayerCar(SelectedCar);
    PlayerCarInitPos = new Vector3(pcarSc.carObj.transform.position.x,pcarSc.carObj.transform.position.y,pcarSc.carObj.transform.position.z);
     
    CameraAttacher ca = (CameraAttacher) mainCam.GetComponent(typeof (CameraAttacher));
    ca.target = pcarSc.carObj.transform;
    ca.distance = 10;
    ca.height = 8;
    ca.SetOffsets();
  }
  //--------------------------------------------
  public void EnterGarage()
  {
    GameState = (int)GameStates.GARAGE;
  }
  //--------------------------------------------
  void Start () {
    CheckGameMode();
    
    //Ut1 
    CarProperties ut01 = new CarProperties();
    ut01.utanfuto="Ut01";
    ut01.utanfuto_join="vontato_utanfuto_01";
    ut01.joinedUtanfuto="tarktor1_utanfuto1_1tengely_csatlakoztatott";
    ut01.JoinedCar="Ut01_b";
	
	GameObject go=GameObject.Find(ut01.utanfuto);
	if((bool)go)
	{
		ut01.initialPos = new Vector3(go.transform.position.x, go.transform.position.y, go.transform.position.z);
		ut01.initialRot= new Quaternion(go.transform.rotation.x,go.transform.rotation.y, go.transform.rotation.z, go.transform.rotation.w);
	}
    utPropList.Add(ut01);
    
    //Ut2
    CarProperties ut02 = new CarProperties();
    ut02.utanfuto="Ut02";
    ut02.utanfuto_join="vontato_utanfuto_02";
    ut02.joinedUtanfuto="Ut02_b";
    ut02.JoinedCar="Ut02_b";
    
	go=GameObject.Find(ut02.utanfuto);
	if((bool)go)
	{
		ut02.initialPos = new Vector3(go.transform.position.x, go.transform.position.y, go.transform.position.z);
		ut02.initialRot= new Quaternion(go.transform.rotation.x,go.transform.rotation.y, go.transform.rotation.z, go.transform.rotation.w);
	}
    utPropList.Add(ut02);
    
    //Ut3
    CarProperties ut03 = new CarProperties();
    ut03.utanfuto="Ut03";
    ut03.utanfuto_join="vontato_utanfuto_03";
    ut03.joinedUtanfuto="tarktor1_utanfuto3_csatlakoztatott";
    ut03.JoinedCar="Ut03_b";
    
	go=GameObject.Find(ut03.utanfuto);
	if((bool)go)
	{
	ut03.initialPos = new Vector3(go.transform.position.x, go.transform.position.y, go.transform.position.z);
	ut03.initialRot= new Quaternion(go.transform.rotation.x,go.transform.rotation.y, go.transform.rotation.z, go.transform.rotation.w);
	}
    utPropList.Add(ut03);
    
    //Ut4
    CarProperties ut04 = new CarProperties();
    ut04.utanfuto="Ut04";
    ut04.utanfuto_join="vontato_utanfuto_04";
    ut04.joinedUtanfuto="tarktor1_utanfuto4_csatlakoztatott";
    ut04.JoinedCar="Ut04_b";
    
	go=GameObject.Find(ut04.utanfuto);
	if((bool)go)
	{
	ut04.initialPos = new Vector3(go.transform.position.x, go.transform.position.y, go.transform.position.z);
	ut04.initialRot= new Quaternion(go.transform.rotation.x,go.transform.rotation.y, go.transform.rotation.z, go.transform.rotation.w);
	}
    utPropList.Add(ut04);
    
    //Ut5
    CarProperties ut05 = new CarProperties();
    ut05.utanfuto="Ut05";
    ut05.utanfuto_join="vontato_utanfuto_05";
    ut05.joinedUtanfuto="Ut05_b";
    ut05.JoinedCar="Ut05_b";
    
	go=GameObject.Find(ut05.utanfuto);
	if((bool)go)
	{
	ut05.initialPos = new Vector3(go.transform.position.x, go.transform.position.y, go.transform.position.z);
	ut05.initialRot= new Quaternion(go.transform.rotation.x,go.transform.rotation.y, go.transform.rotation.z, go.transform.rotation.w);
	}
    utPropList.Add(ut05);
    
    //Ut6_milk
    CarProperties ut06Milk = new CarProperties();
    ut06Milk.utanfuto="Ut06_milk";
    ut06Milk.utanfuto_join="vontato_utanfuto_06Milk";
    ut06Milk.joinedUtanfuto="Ut06_milk_b";
    ut06Milk.JoinedCar="Ut06_milk_b";
	
	go=GameObject.Find(ut06Milk.utanfuto);
	if((bool)go)
	{
	  ut06Milk.initialPos = new Vector3(go.transform.position.x, go.transform.position.y, go.transform.position.z);
	  ut06Milk.initialRot= new Quaternion(go.transform.rotation.x,go.transform.rotation.y, go.transform.rotation.z, go.transform.rotation.w);
	}
    utPropList.Add(ut06Milk);
    
    //Ut6_water
    CarProperties ut06Water = new CarProperties();
    ut06Water.utanfuto="Ut06_water";
    ut06Water.utanfuto_join="vontato_utanfuto_06Water";
    ut06Water.joinedUtanfuto="Ut06_water_b";
    ut06Water.JoinedCar="Ut06_water_b";
	
	go=GameObject.Find(ut06Water.utanfuto);
	if((bool)go)
	{
	  ut06Water.initialPos = new Vector3(go.transform.position.x, go.transform.position.y, go.transform.position.z);
	  ut06Water.initialRot= new Quaternion(go.transform.rotation.x,go.transform.rotation.y, go.transform.rotation.z, go.transform.rotation.w);
	}
    utPropList.Add(ut06Water);
    
    //Ut6_gas
    CarProperties ut06Gas = new CarProperties();
    ut06Gas.utanfuto="Ut06_gas";
    ut06Gas.utanfuto_join="vontato_utanfuto_06Gas";
    ut06Gas.joinedUtanfuto="tarktor1_utanfuto6b_gas_csatlakoztatott";
    ut06Gas.JoinedCar="Ut06_gas_b";
	
	go=GameObject.Find(ut06Gas.utanfuto);
	if((bool)go)
	{
	  ut06Gas.initialPos = new Vector3(go.transform.position.x, go.transform.position.y, go.transform.position.z);
	  ut06Gas.initialRot= new Quaternion(go.transform.rotation.x,go.transform.rotation.y, go.transform.rotation.z, go.transform.rotation.w);
	}
    utPropList.Add(ut06Gas);
    
    //Ut6_soda
    CarProperties ut06Soda = new CarProperties();
    ut06Soda.utanfuto="Ut06_soda";
    ut06Soda.utanfuto_join="vontato_utanfuto_06Soda";
    ut06Soda.joinedUtanfuto="Ut06_soda_b";
    ut06Soda.JoinedCar="Ut06_soda_b";
	
	go=GameObject.Find(ut06Soda.utanfuto);
	if((bool)go)
	{
	  ut06Soda.initialPos = new Vector3(go.transform.position.x, go.transform.position.y, go.transform.position.z);
	  ut06Soda.initialRot= new Quaternion(go.transform.rotation.x,go.transform.rotation.y, go.transform.rotation.z, go.transform.rotation.w);
	}
    utPropList.Add(ut06Soda);
    
    //Ut8
    CarProperties ut08 = new CarProperties();
    ut08.utanfuto="Ut08";
    ut08.utanfuto_join="vontato_utanfuto_08";
    ut08.joinedUtanfuto="Ut08_b";
    ut08.JoinedCar="Ut08_b";
    
	go=GameObject.Find(ut08.utanfuto);
	if((bool)go)
	{
		ut08.initialPos = new Vector3(go.transform.position.x, go.transform.position.y, go.transform.position.z);
		ut08.initialRot= new Quaternion(go.transform.rotation.x,go.transform.rotation.y, go.transform.rotation.z, go.transform.rotation.w);
	}
    utPropList.Add(ut08);
  }
  private void SetDefaultCargoJoinerButtonAlpha()
  {
		GameObject CargoUnJoinerButton=GameObject.Find("ingame_connect");
    		if(CargoUnJoinerButton == null)
		{
			CargoUnJoinerButton=GameObject.Find("ingame_connect_iphone");
		}
		if(CargoUnJoinerButton)
		{
			GUITexture cargoGUITexture = CargoUnJoinerButton.guiTexture;
			if(cargoGUITexture)
			{
				Color color = cargoGUITexture.color;
				color.a = 1f;
				cargoGUITexture.color = color;
			}
		}
  }
  
  //Mindíg fut, menet közben
  void LateUpdate ()
  {
	switch(GameMode)
	{
	    case (int)GameModeNum.SKILLFULL:
	     break;
	  case (int)GameModeNum.HAULAGE:
		if(lastUnjoinedUt)
		{
			//Mivel ritkán előfordulhat hogy nem valasztodik le rendesen az ut erról elsimitja
		  Vector3 unJoinedUtPos = new Vector3(lastUnjoinedUt.transform.position.x, lastUnjoinedUt.transform.position.y, lastUnjoinedUt.transform.position.z);
		  Vector3 carPos = new Vector3(pcarSc.carObj.transform.position.x,pcarSc.carObj.transform.position.y,pcarSc.carObj.transform.position.z);
		  Vector3 dist = unJoinedUtPos - carPos;
		  if(dist.sqrMagnitude > 3000.0f)
		  {
			lastUnjoinedUt.rigidbody.isKinematic = false;
			lastUnjoinedUt.rigidbody.velocity = new Vector3(0,0,0);
			lastUnjoinedUt.rigidbody.angularVelocity = new Vector3(0,0,0);
			lastUnjoinedUt.rigidbody.WakeUp();
			lastUnjoinedUt=null;
		  }
		}
	     if(bEnableCheckCargo)
	     {
	       if(LevelHaulage[CurrentHaulageLevel].CheckCargoInTheCar(this))
	       {
	         ShowIngameMenu(false);
	         bRestartLevel=true;
	       }
	     }
	     if(CheckTargetFinished() && bNewTurn)
	     {
	     	
	     TargetFinished=true;
	     bTraktorInPos = true;
	     
	     GameObject CargoUnJoinerButton=GameObject.Find("ingame_connect");
		  if(CargoUnJoinerButton == null)
		  {
		  	CargoUnJoinerButton=GameObject.Find("ingame_connect_iphone");
		  }
	      if(CargoUnJoinerButton)
	      {
		//FIRST BLINKING
		GUITexture cargoGUITexture = CargoUnJoinerButton.guiTexture;
		if(cargoGUITexture)
		{
		  Color color = cargoGUITexture.color;
		  if(bconnectAlphaUp == false)
		  {
		    color.a = connectAlpha;
		    connectAlpha = connectAlpha - 0.1f;
		    if(connectAlpha < 0f)
		    {
		      connectAlpha = 0f;
		      bconnectAlphaUp = true;
		    }
		  }
		  else
		  {
		    color.a = connectAlpha;
		    connectAlpha = connectAlpha + 0.1f;
		    if(connectAlpha > 1f)
		    {
		      connectAlpha = 1f;
		      bconnectAlphaUp = false;
		    }
		  }
		  cargoGUITexture.color = color;
		}
	      }
	      if(CurrentHaulageLevel == 0 && tutorialPage == 3)
	      {
	      	tutorialPage = 4;
	      }
	    }
	    else if(!CheckTargetFinished())
	    {
	      //Cíl nincs elérve, semmit nem jelenik meg
	     if(bTargetOkSoundPlayed)
	     {
	     	bTargetOkSoundPlayed = false;
	     }
	     
	     bTraktorInPos = false;
	     
	     SetDefaultCargoJoinerButtonAlpha();
	    }
	    
	    //-------
	    //next turn here
	    //-------
	    if(!bNewTurn && (bool)pcarSc && (bool)pcarSc.carObj)//Az utánfutó addig nem változik, amíg létre nem jön az új
	    {
				pcarSc.carObj.GetComponent<CarControll>().ResetCollider();
				bNewTurn = true;
				TargetFinished = false;
				FinishTurn();
				bEnableCheckJoin=true;
                checkerTraki.ResetAll();
                checkerUt.ResetAll();
		    SetDefaultCargoJoinerButtonAlpha();
		    return;
		   }
	    if(TargetFinished && (!bCargoJoined) && bNewTurn)
	    {
	      DeleteScenarioObjects();
	      bNewTurn = false;
	      TargetFinished = false;
	      bEnableCheckJoin = false;
	      LevelHaulage[CurrentHaulageLevel].EnableChecker(false);
	      LevelHaulage[CurrentHaulageLevel].NexTurnNoInit(this);

	      SetDefaultCargoJoinerButtonAlpha();
	    }
        break;
      case (int)GameModeNum.PRACTICE:
		if(lastUnjoinedUt)
		{
			//Mivel ritkán előfordulhat hogy nem valasztodik le rendesen az ut erról elsimitja
		  Vector3 unJoinedUtPos = new Vector3(lastUnjoinedUt.transform.position.x, lastUnjoinedUt.transform.position.y, lastUnjoinedUt.transform.position.z);
		  Vector3 carPos = new Vector3(pcarSc.carObj.transform.position.x,pcarSc.carObj.transform.position.y,pcarSc.carObj.transform.position.z);
		  Vector3 dist = unJoinedUtPos - carPos;
		  if(dist.sqrMagnitude > 3000.0f)
		  {
			lastUnjoinedUt.rigidbody.isKinematic = false;
			lastUnjoinedUt.rigidbody.velocity = new Vector3(0,0,0);
			lastUnjoinedUt.rigidbody.angularVelocity = new Vector3(0,0,0);
			lastUnjoinedUt.rigidbody.WakeUp();
			
			lastUnjoinedUt=null;
		  }
		}
        break;
	}
	
    if(bGoMainMenu == true)
    {
      levelStart = true;
      bEnableCheckCargo = false;
      DeleteScenarioObjects();
      DeletePlayerCar();
      OldState = (int)GameStates.GARAGE;
      GameState = (int)GameStates.MAINMENU;
      bGoMainMenu = false;
    }
    
    AdwhirlUpdate();
    
    if((bool)destroyableObject)
    {
      Destroy(destroyableObject);
      destroyableObject = null;
    }
  }
  //traktorokhoz
  private void FlashTargetRect()
  {
  
    LevelHaulage[CurrentHaulageLevel].FlashRect();
  }
  //Mindíg fut, első update
  void Update()
  {
	if (bAppCracked)
	{
		enableBanner	= true;
	}
  	
  	CheckGameMode();
    switch(GameMode)
    {
      case (int)GameModeNum.SKILLFULL:
        if(bIngameMenuActive)
        {
          HandleTouch();
            
        }
        break;
      case (int)GameModeNum.HAULAGE:
        if(bIngameMenuActive)
        {
          HandleTouch();
    
        }
        break;
      case (int)GameModeNum.PRACTICE:
        if(bIngameMenuActive)
        {
          HandleTouch();
        }
        break;
	}
	
	
    if(bTraktorInPos && !bTargetOkSoundPlayed)
    {
    	bTargetOkSoundPlayed = true;
    	A_TargetFinish.audio.Play();
    }
    
    //joinSegito
    if(bJoined && !bCargoJoined)
    {
    if((bool)pcarSc && (bool)pcarSc.carObj)
    {
	    pcarSc.carObj.GetComponent<CarControll>().ResetCollider();
	    Vector3 back = pcarSc.carObj.transform.position;
	    Vector3 dist = back - oldCarPos;
	    float moved = dist.magnitude;
	    
	    if(moved > 2.8f)
	    {
	    	bJoined = false;
	    }
	  }
    }
    
    switch(GameState)
    {
      case (int)GameStates.GARAGE:
        break;
      case (int)GameStates.MAINMENU:
        break;      
      case (int)GameStates.OPTIONS:
        break;      
      case (int)GameStates.TURNDATA:
        CarControll cControll = (CarControll) pcarSc.carObj.GetComponent(typeof (CarControll));
        if((bool)cControll)
        {
          Collider collider = cControll.GetCollider();
          
          if(collider != null)
            TriggerEnter(collider);
        }
        break;      
    }
    
    switch(GameMode)
    {
      case (int)GameModeNum.SKILLFULL:
          break;
          
      case (int)GameModeNum.HAULAGE:
      {
          FlashTargetRect();
        //time measuring
        if(bEnableTimer)
        {
          restSeconds+=Time.deltaTime;
        }
        break;
      }
      case (int)GameModeNum.PRACTICE:
      {
        //time measuring
        if(bEnableTimer)
        {
          restSeconds2+=Time.deltaTime;
        }
        break;
      }
    }
  }
  //-------------------------------------------
  public void FinishTurn()
  {
    LevelHaulage[CurrentHaulageLevel].NextTurn(this);
  }
  //---------------------------
//   traktorokhoz
  public void SetInitialStateTheUt()
  {
    int len=utPropList.Count;
    for(int i=0; i<len; i++)
    {
    	CarProperties c=utPropList[i];
    	
    	string utName = c.utanfuto;
    	GameObject trailer=GameObject.Find(utName);
    	if(trailer)
    	{
    		trailer.rigidbody.isKinematic=false;
    		trailer.transform.position = c.initialPos;
    		trailer.transform.rotation = c.initialRot;
    		trailer.rigidbody.WakeUp();
    	}
    	else
    	{
    		utName = utName + "(Clone)";
    		trailer=GameObject.Find(utName);
    		if(trailer)
    		{
    			trailer.rigidbody.isKinematic=false;
    			trailer.transform.position = c.initialPos;
    			trailer.transform.rotation = c.initialRot;
    			trailer.rigidbody.WakeUp();
    		}
    	}

    }
  }
  //-------------------
//   Csak traktoroknal
  public void UnJoinCargo()
  {
    if(bCargoJoined)
    {
    GameObject connectButton=GameObject.Find("ingame_connect");
    
    if(connectButton)
    {
      GUITexture cargoGUITexture = connectButton.guiTexture;
      if(cargoGUITexture)
      {
	Color color = cargoGUITexture.color;
	color.a = 1f;
	cargoGUITexture.color = color;
      }
    }
    
      connectAlpha = 1f;
      
      ConnectSound.PlayOneShot(ConnectSound.clip);
    
      pcarSc.UnJoin();
      CameraAttacher ca = (CameraAttacher) mainCam.GetComponent(typeof (CameraAttacher));
      ca.target = pcarSc.carObj.transform;
      ca.distance = 10;
      ca.height = 8;
      ca.SetOffsets();
      
      pcarSc.carObj.GetComponent<CarControll>().CameramoveUp=false;
      
      if(LastDestroyObject!=-1)
      {
        
          CarProperties c=utPropList[LastDestroyObject];
          destroyableObject = GameObject.Find(c.JoinedCar + "(Clone)");
          
          Vector3 backPos=destroyableObject.transform.position;
          Quaternion backRot=destroyableObject.transform.rotation;
          
          GameObject parent=GameObject.Find("Player");
          GameObject ezis = (GameObject)Instantiate(Resources.Load("prefabs/"+c.utanfuto, typeof(GameObject)),backPos,backRot);
          
          ezis.transform.parent=parent.transform;
		if(GameMode == (int)GameModeNum.HAULAGE)
		{
		        LevelHaulage[CurrentHaulageLevel].CheckCargo(this);
       			LevelHaulage[CurrentHaulageLevel].UnJoin(backPos, backRot, ezis);
	  		lastUnjoinedUt=LevelHaulage[CurrentHaulageLevel].UnJoin(backPos, backRot, ezis);
	  	}
		  
		if(GameMode == (int)GameModeNum.PRACTICE)
		{
		  	ezis.rigidbody.isKinematic = true;
		  	lastUnjoinedUt = ezis;
		}

          oldCarPos = pcarSc.carObj.transform.position;
          unjoinedCarPos = ezis.transform.position;
          LastDestroyObject=-1;
          
          hooked_down++;
          
          bJoined = true;
          bCargoJoined = false;
          
          if(GameMode == (int)GameModeNum.HAULAGE)
          {
		  string hook_down_name = String.Format("Hooked_down_level{0}", CurrentHaulageLevel+1);

         FlurryAndroid.logEvent(hook_down_name, false);
          }
          

          if(GameMode == (int)GameModeNum.HAULAGE)
          {
            if(bCoinBuyed)
            {
				SetDefaultCargoJoinerButtonAlpha();
				CargoUnJoinerButton.SetActiveRecursively(false);
            }
            else
            {
				SetDefaultCargoJoinerButtonAlpha();
				CargoUnJoinerButton_iphone.SetActiveRecursively(false);
            }
          }          
          else
          {
            if(bCoinBuyed)
            {
				SetDefaultCargoJoinerButtonAlpha();
				CargoUnJoinerButton2.SetActiveRecursively(false);
            }
            else
            {
			SetDefaultCargoJoinerButtonAlpha();
				CargoUnJoinerButton1.SetActiveRecursively(false);
            }
          }

      }
    }
  }
  //-------------------------------
  //Tisztán csak uj játék
  public void DeletePlayerCar()
  {
    Destroy(pcarSc.carObj);
        pcarSc.carObj = null;
    lastUnjoinedUt = null;
  }
  //Csak rajt, vagy újrakezdés
  public void Restart()
  {
    if (pcarSc == null)
    {
      if(GameMode == (int)GameModeNum.PRACTICE)
      {
        SetInitialStateTheUt();
      }
      return;
    }

    pcarSc.Reset();
    bJoined = false;
    bCargoJoined = false;

    CameraAttacher ca = (CameraAttacher) mainCam.GetComponent(typeof (CameraAttacher));
    if(pcarSc.carObj == null)
      InitNewCar(SelectedCar);
    {
      ca.target = pcarSc.carObj.transform;
      ca.distance = 10;
      ca.height = 8;
      ca.SetOffsets();
    }
    
    if(LastDestroyObject != -1)
    {
      CarProperties c=utPropList[LastDestroyObject];
       GameObject fromToDestroy = GameObject.Find(c.JoinedCar + "(Clone)");
          
       GameObject ezis = (GameObject)Instantiate(Resources.Load("prefabs/"+c.utanfuto, typeof(GameObject)),c.initialPos,c.initialRot);
          GameObject parent=GameObject.Find("Player");
          ezis.transform.parent=parent.transform;
          
       Destroy(fromToDestroy);
      
      LastDestroyObject=-1;
      bJoined = false;
    }
    if(GameMode == (int)GameModeNum.PRACTICE)
    {
      SetInitialStateTheUt();
      
          if(bCoinBuyed)
    {
      
		SetDefaultCargoJoinerButtonAlpha();
       CargoUnJoinerButton2.SetActiveRecursively(false);
    }
    else
    {
		SetDefaultCargoJoinerButtonAlpha();
       CargoUnJoinerButton1.SetActiveRecursively(false);
    }
      bCargoJoined=false;
    }
    
    if(GameMode == (int)GameModeNum.HAULAGE)
    {
         if(bCoinBuyed)
    {
	SetDefaultCargoJoinerButtonAlpha();
       CargoUnJoinerButton.SetActiveRecursively(false);
    }
    else
    {
	SetDefaultCargoJoinerButtonAlpha();
       CargoUnJoinerButton_iphone.SetActiveRecursively(false);
    }
      bCargoJoined=false;
    }
  }
  //----------------------------------
  public void TriggerEnter(Collider other)
  {
    if(!bNewTurn)
      return;
    if(!bEnableCheckJoin)//engedélyezett csatlakoztatási engedély
    return;
    if(!bJoined)
    {
      for(int i=0; i<utPropList.Count; i++)
      {
        CarProperties c=utPropList[i];
        if(other.name == c.utanfuto_join)//adott nevű járműhöz csatlakozm
        {
          if(pcarSc.carObj == null)
            return;
          GameObject utanfuto = GameObject.Find(c.utanfuto);
          if(utanfuto) //első csatlakoztatás
          {
            	MonoBehaviour.print("[GameMain acces g1]");
            	pcarSc.UtPos=new Vector3(utanfuto.transform.position.x,utanfuto.transform.position.y,utanfuto.transform.position.z);
          }
          else
          {
            MonoBehaviour.print("[GameMain acces g2]");
            utanfuto=GameObject.Find(c.utanfuto+"(Clone)");
            if(utanfuto) //Pálya törlés utáni, csatlakoztatás, vissza találás
            {
              MonoBehaviour.print("[GameMain acces g3]");
              pcarSc.UtPos=new Vector3(utanfuto.transform.position.x,utanfuto.transform.position.y,utanfuto.transform.position.z);
            }
            else
            {
              MonoBehaviour.print("[GameMain acces g4]");
              return;
            }
          }
          hooked_up++;

          ConnectSound.PlayOneShot(ConnectSound.clip);

            bJoined = true;
            LastUtanfutoName=c.utanfuto;
            Quaternion eltolasQ = utanfuto.transform.rotation;
            Vector3 eltolasV = utanfuto.transform.position;
            LastDestroyObject = i;

            HingeJoint joint = (HingeJoint) pcarSc.carObj.GetComponent(typeof (HingeJoint));

            GameObject joindCar = (GameObject)Instantiate(Resources.Load("prefabs/"+c.JoinedCar, typeof(GameObject)), eltolasV, eltolasQ);

            Transform transZeroPoint = GameObject.Find("TrJoin").transform;
            Vector3 zeroPoint = transZeroPoint.position;
            Transform c_connectBack = joindCar.transform.Find(c.utanfuto_join);
            
            Vector3 hitchOffset = zeroPoint - c_connectBack.position;
            
            Vector3 carPositionNew = pcarSc.carObj.transform.position;
            Vector3 carPositionBack = carPositionNew - hitchOffset;
            
            pcarSc.carObj.transform.position = carPositionBack;
            
	        if(joint == null)
	        {
	        CarControll carController = (CarControll) (pcarSc.carObj.GetComponent(typeof (CarControll)));
	        Transform trans = joindCar.transform;
	        Transform ptrans = pcarSc.carObj.transform;
            Vector3 v = Vector3.Cross(trans.forward, ptrans.forward);
            float alpha = Mathf.Asin(v.magnitude * Mathf.Sign(v.y)) * Mathf.Rad2Deg;
            carController.CreateJoiner(alpha,joindCar);
	        }
	        else
	        {
	        	joint.connectedBody = joindCar.rigidbody;
	        }
            
            if(GameMode == (int)GameModeNum.HAULAGE)
            {
            	LevelHaulage[CurrentHaulageLevel].EnableChecker(true);
    			LevelHaulage[CurrentHaulageLevel].SetStartLocRed();
            	LevelHaulage[CurrentHaulageLevel].AddRakomany(joindCar.transform);
                string hook_up = String.Format("Hooked_up_level{0}", CurrentHaulageLevel+1);
                FlurryAndroid.logEvent(hook_up, false);

            }
            
            CameraAttacher ca = (CameraAttacher) mainCam.GetComponent(typeof (CameraAttacher));
            ca.target = joindCar.transform;
            ca.bEnableOffset = true;
            ca.distance = 9;
            ca.height = 8.5f;
            ca.SetOffsets();
          
            Destroy(utanfuto);
            if(GameMode == (int)GameModeNum.HAULAGE)
            {
              if(bCoinBuyed)
              {
                CargoUnJoinerButton.SetActiveRecursively(true);
		SetDefaultCargoJoinerButtonAlpha();
              }
              else
              {
                CargoUnJoinerButton_iphone.SetActiveRecursively(true);
		SetDefaultCargoJoinerButtonAlpha();
              }
            }
            else
            {
              if(bCoinBuyed)
              {
                CargoUnJoinerButton2.SetActiveRecursively(true);
		SetDefaultCargoJoinerButtonAlpha();
              }
              else
              {
                CargoUnJoinerButton1.SetActiveRecursively(true);
	SetDefaultCargoJoinerButtonAlpha();
              }
            }
            bCargoJoined = true;
            
            if(CurrentHaulageLevel == 0 && tutorialPage == 2)
            {
            	tutorialPage = 3;
            }
            
            if(CurrentHaulageLevel == 1 && tutorialPage == 4)
            {
            	tutorialPage = 5;
            }
        }
      }
    }
  }
  //------------------
//   traktoroknál
  private bool CheckTargetFinished()
  {
    if(GameMode == (int)GameModeNum.HAULAGE)
    {
    	if(bCargoJoined)
    	{
	      if(checkerTraki.PlaneCollider && !checkerTraki.Wall01Collider &&!checkerTraki.Wall02Collider &&!checkerTraki.Wall03Collider && !checkerTraki.Wall04Collider)
	      {
		if(checkerUt.PlaneCollider && !checkerUt.Wall01Collider &&!checkerUt.Wall02Collider &&!checkerUt.Wall03Collider && !checkerUt.Wall04Collider)
		{
		//Track finished
		return true;
		}
		else
		{
		return false;
		}
	      }
    	}
    }
    return false;
  }
  //Csak traktoros -----
  public GameObject CreateChecker()
  {
  return (GameObject)Instantiate(Resources.Load("prefabs/"+"checker", typeof(GameObject)), new Vector3(0,0,0), Quaternion.identity);
  }
  //Csak traktorors ------
  public GameObject CreateCargo(string cargoName)
  {
    return (GameObject)Instantiate(Resources.Load("prefabs/"+cargoName, typeof(GameObject)), new Vector3(0,0,0), Quaternion.identity);
  }
  //csak traktoros ----------------
  public void DeleteCargo(GameObject cargo)
  {
  	Destroy(cargo);
  }
  //Level vége esemény
  //Csak traktoros, befejezes
  public void LevelFinished()
  {
    bShowTurnFinishedWindow = false;
    bLevelFinished = true;
  }
  public void DeleteScenarioObjects()
  {
    if(GameMode == (int)GameModeNum.HAULAGE)
    {
      Scenario delScenario = LevelHaulage[CurrentHaulageLevel].Scenarios[LevelHaulage[CurrentHaulageLevel].currentScenario];
      LevelHaulage[CurrentHaulageLevel].SetInitialState(LevelHaulage[CurrentHaulageLevel].currentScenario);
      
      if(delScenario.Szallitmany != null)
      {
        string currentObjectName = delScenario.sSzallitmany;
        GameObject cargo = GameObject.Find(currentObjectName);
        if(cargo)
        {
          Destroy(cargo);
        }
        else
        {
          currentObjectName = delScenario.sSzallitmany + "(Clone)";
          cargo = GameObject.Find(currentObjectName);
          if(cargo)
          {
            Destroy(cargo);
          }
        }
      }
      
      GameObject checker = GameObject.Find("checker(Clone)");
      if(checker)
      {
        Destroy(checker);
      }
    }
  }
  //minden koztes állapot nélkül lesz az új szint, nulláról
  public void RestartLevel()
  {
    if(pcarSc != null) pcarSc.InitPlayerCar(SelectedCar);
    Restart();
    if(GameMode == (int)GameModeNum.HAULAGE)
    {
      DeleteScenarioObjects();
      LevelHaulage[CurrentHaulageLevel].RestartLevel(this);
    }
    bEnableTimer = true;
    restSeconds = 0;
    restSeconds2 = 0;
    bEnableCheckCargo = true;
  }
  public void CameraMoveUp (CarControll cControll)
  {
    if(!bJoined)
    {
      CameraAttacher ca = (CameraAttacher) mainCam.GetComponent(typeof (CameraAttacher));
      ca.distance = 2;
      ca.height = 20;
      ca.SetOffsets();
      if(CurrentHaulageLevel == 0 && tutorialPage == 1)
      {
      	tutorialPage = 2;
      }
    }
  }
  public void CameraMoveDown(CarControll cControll)
  {
		if(!bJoined)
		{
		  CameraAttacher ca = (CameraAttacher) mainCam.GetComponent(typeof (CameraAttacher));
		  ca.target = pcarSc.carObj.transform;
		  ca.distance = 10;
		  ca.height = 8;
		  ca.SetOffsets();
		}
  }
  //ugyanaz
  public void CameraMoveUp2 ()
  {
    if(!bJoined)
    {
      CameraAttacher ca = (CameraAttacher) mainCam.GetComponent(typeof (CameraAttacher));
      ca.distance = 2;
      ca.height = 20;
      ca.SetOffsets();
      if(CurrentHaulageLevel == 0 && tutorialPage == 1)
      {
      	tutorialPage = 2;
      }
    }
  }
  //Ugyanaz
  public void CameraMoveDown2()
  {
		if(!bJoined)
		{
		  CameraAttacher ca = (CameraAttacher) mainCam.GetComponent(typeof (CameraAttacher));
		  ca.target = pcarSc.carObj.transform;
		  ca.distance = 10;
		  ca.height = 8;
		  ca.SetOffsets();
		}
  }

  public void InitNewCar(int car)
  {
    if (pcarSc == null)
      return;

    pcarSc.InitPlayerCar(car);

    CameraAttacher ca = (CameraAttacher) mainCam.GetComponent(typeof (CameraAttacher));
    ca.target = pcarSc.carObj.transform;
    ca.distance = 10;
    ca.height = 8;
    ca.SetOffsets();
  }
  public void TriggerEnterCamColl(Collider other)
  {
  }

  public void TriggerExitCamColl(Collider other)
  {
  }
	public void WriteDebug(string tag, string message)
	{
	  TSLogger.DEBUG(tag, message);
	}
  
  //maingame
  public void EnableBacgroundEffect(bool enable)
  {
    AudioSource audio = mainCam.GetComponent<AudioSource>();
    if (!enable)
    {
      audio.Stop();
    }
    else
    {
      audio.Play();
    }
  }
  

  public void SubmitHiScore(int level, long score)
  {

  }
  
  
  void OnEnable()
  {
    TSLogger.DEBUG(TAG, "GameMainExt::OnEnable()");

  #if UNITY_ANDROID
  //------------------ Admob
  AdMobAndroidManager.failedToReceiveAdEvent += failedToReceiveAdEvent;
  AdMobAndroidManager.receivedAdEvent += receivedAdEvent;
  
  //------------ Tapjoy
  TapjoyAndroidManager.featuredAppDidLoadEvent += featuredAppDidLoadEvent;
  TapjoyAndroidManager.featuredAppFailedToLoadEvent += featuredAppFailedToLoadEvent;
TapjoyAndroidManager.getUpdatePointsEvent += getUpdatePointsEvent;
TapjoyAndroidManager.getUpdatePointsFailedEvent += getUpdatePointsFailedEvent;
TapjoyAndroidManager.getSpendPointsResponseEvent += getSpendPointsResponseEvent;
TapjoyAndroidManager.getSpendPointsResponseFailedEvent += getSpendPointsResponseFailedEvent;
TapjoyAndroidManager.getAwardPointsResponseEvent += getAwardPointsResponseEvent;
TapjoyAndroidManager.getAwardPointsResponseFailedEvent += getAwardPointsResponseFailedEvent;
TapjoyAndroidManager.earnedTapPointsEvent += earnedTapPointsEvent;

//IAB
TapjoyAndroidManager.purchasedItemsDidLoadEvent += purchasedItemsDidLoadEvent;
TapjoyAndroidManager.virtualGoodsDownloadedEvent += virtualGoodsDownloadedEvent;
//Banner get
TapjoyAndroidManager.getDisplayAdResponseEvent += getDisplayAdResponseEvent;
TapjoyAndroidManager.getDisplayAdResponseFailedEvent += getDisplayAdResponseFailedEvent;

//------------ InAppBilling
IABAndroidManager.billingSupportedEvent += billingSupportedEvent;
IABAndroidManager.purchaseSignatureVerifiedEvent += purchaseSignatureVerifiedEvent;
IABAndroidManager.purchaseSucceededEvent += purchaseSucceededEvent;
IABAndroidManager.purchaseCancelledEvent += purchaseCancelledEvent;
IABAndroidManager.purchaseRefundedEvent += purchaseRefundedEvent;
IABAndroidManager.purchaseFailedEvent += purchaseFailedEvent;
IABAndroidManager.transactionsRestoredEvent += transactionsRestoredEvent;
IABAndroidManager.transactionRestoreFailedEvent += transactionRestoreFailedEvent;
  
  //ChartBoost
ChartBoostAndroid.init("YOUR_CHARTBOOST_APP_ID", "YOUR_CHARTBOOST_APP_SIGNATURE");
ChartBoostAndroid.onStart();
ChartBoostAndroid.cacheInterstitial(null);

ChartBoostAndroidManager.didFailToLoadMoreAppsEvent += didFailToLoadMoreAppsEvent;
      ChartBoostAndroidManager.didCacheInterstitialEvent += didCacheInterstitialEvent;
      ChartBoostAndroidManager.didCacheMoreAppsEvent += didCacheMoreAppsEvent;
      ChartBoostAndroidManager.didFinishInterstitialEvent += didFinishInterstitialEvent;
      ChartBoostAndroidManager.didFinishMoreAppsEvent += didFinishMoreAppsEvent;
      ChartBoostAndroidManager.didCloseMoreAppsEvent += didCloseMoreAppsEvent;
      ChartBoostAndroidManager.didFailToLoadInterstitialEvent += didFailToLoadInterstitialEvent;
      ChartBoostAndroidManager.didShowInterstitialEvent += didShowInterstitialEvent;
      ChartBoostAndroidManager.didShowMoreAppsEvent += didShowMoreAppsEvent;
  #endif
  }

  void OnDisable()
  {
    #if UNITY_ANDROID
  TapjoyAndroidManager.featuredAppDidLoadEvent -= featuredAppDidLoadEvent;
  TapjoyAndroidManager.featuredAppFailedToLoadEvent -= featuredAppFailedToLoadEvent;
  
TapjoyAndroidManager.getUpdatePointsEvent -= getUpdatePointsEvent;
TapjoyAndroidManager.getUpdatePointsFailedEvent -= getUpdatePointsFailedEvent;
TapjoyAndroidManager.getSpendPointsResponseEvent -= getSpendPointsResponseEvent;
TapjoyAndroidManager.getSpendPointsResponseFailedEvent -= getSpendPointsResponseFailedEvent;
TapjoyAndroidManager.getAwardPointsResponseEvent -= getAwardPointsResponseEvent;
TapjoyAndroidManager.getAwardPointsResponseFailedEvent -= getAwardPointsResponseFailedEvent;
TapjoyAndroidManager.earnedTapPointsEvent -= earnedTapPointsEvent;

//IAB
TapjoyAndroidManager.purchasedItemsDidLoadEvent -= purchasedItemsDidLoadEvent;
TapjoyAndroidManager.virtualGoodsDownloadedEvent -= virtualGoodsDownloadedEvent;

//Banner get
TapjoyAndroidManager.getDisplayAdResponseEvent -= getDisplayAdResponseEvent;
TapjoyAndroidManager.getDisplayAdResponseFailedEvent -= getDisplayAdResponseFailedEvent;  
  
  //------------ Admob
  AdMobAndroidManager.failedToReceiveAdEvent -= failedToReceiveAdEvent;
  AdMobAndroidManager.receivedAdEvent -= receivedAdEvent;
  
      ChartBoostAndroidManager.didFailToLoadMoreAppsEvent -= didFailToLoadMoreAppsEvent;
      ChartBoostAndroidManager.didCacheInterstitialEvent -= didCacheInterstitialEvent;
      ChartBoostAndroidManager.didCacheMoreAppsEvent -= didCacheMoreAppsEvent;
      ChartBoostAndroidManager.didFinishInterstitialEvent -= didFinishInterstitialEvent;
      ChartBoostAndroidManager.didFinishMoreAppsEvent -= didFinishMoreAppsEvent;
      ChartBoostAndroidManager.didCloseMoreAppsEvent -= didCloseMoreAppsEvent;
      ChartBoostAndroidManager.didFailToLoadInterstitialEvent -= didFailToLoadInterstitialEvent;
      ChartBoostAndroidManager.didShowInterstitialEvent -= didShowInterstitialEvent;
      ChartBoostAndroidManager.didShowMoreAppsEvent -= didShowMoreAppsEvent;

  FlurryAndroid.onEndSession();
  #endif
  }

  void OnDestroy()
  {}
  
  #region setup

	public void InitializeExternalPlugins()
	{
		TSLogger.DEBUG(TAG, "Initialize TapJoy Plugin");
		
		try{
		
			TSLogger.DEBUG(TAG, "Tapjoy Initialization start. id: "+mTapJoyData["id"]);
			TapjoyAndroid.init(mTapJoyData["id"],mTapJoyData["key"], true);
			
		}catch(Exception ex){
			TSLogger.DEBUG(TAG, "init TapJoy failed: "+ex.Message);
			OnDisable();
		}

		//! IAP
		// Initialize InAppBilling
		TSLogger.DEBUG(TAG, "Initialize InAppBilling Plugin");
		try{
			TSLogger.DEBUG(TAG, "InAppBilling Initialization start. id: "+mIABData["PublisherID"]._val);
			IABAndroid.init(mIABData["PublisherID"]._val);
			
		}catch(Exception ex){
			TSLogger.DEBUG(TAG, "init IAB failed: "+ex.Message);
		}
		
		//! FlurryAndroid
		//Aka Analytic
	    TSLogger.DEBUG(TAG, "Initialize FlurryAndroid Plugin");
		try{
			FlurryAndroid.onStartSession("YOUR_FLURRY_API_KEY");	
			
		}catch(Exception ex){
			TSLogger.DEBUG(TAG, "init FlurryAndroid failed: "+ex.Message);
		}
		
		//!Admob
		adMobPublisherId ="YOUR_ADMOB_PUBLISHER_ID";
		
		TSLogger.DEBUG(TAG, "Initialize Admob Plugin");
		
		try{
			TSLogger.DEBUG(TAG, "Admob Initialization start. id: "+adMobPublisherId);
			AdMobAndroid.init(adMobPublisherId);

		}catch(Exception ex){
			TSLogger.DEBUG(TAG, "init Admob failed: "+ex.Message);
		}
	}
  
  #endregion

            
  private void createBanner()
  {
    TSLogger.DEBUG(TAG, "createBanner");
    AdMobAndroid.createBanner(AdMobAndroidAd.Banner, placement);
  }
  private void initBanner()
  {
    if(!bCoinBuyed && !bAppCracked)
      StartCoroutine(ShowIAdBanner());
  }
  
  private void ProcessAuthentication(bool succes)
  {
    if (succes)
      print("Authentichated");
    else
      print("Authentication failed");
  }
  //Coroutine Banner Show
  public IEnumerator ShowIAdBanner()
  {
    yield return null;
  }
  //Banner cordinatornak
  public void AdwhirlUpdate()
  {
      if(!bUpdateTapjoy)
      {     
      	bUpdateTapjoy = true;
      	GetPlayerTapPointsTotal();
      }
      if (!bSaveLoaded)
        return;
      if (bCoinBuyed)
        return;
      if (enableBanner && !bAdmobCreated)
      {
        Debug.Log("OpenGoogleAd update function");
        createBanner();
        FlurryAndroid.logEvent("banner_admob_request", false);
        bAdmobCreated = true;
        AdmobBannerChkTime = 0;
      }
  }

  public void AddTapJoyValueToDictionary(string key, string val)
  {
  	if(mTapJoyData == null)
  	{
  		mTapJoyData = new Dictionary<string, string>();	
  	}

  	if(mTapJoyData.ContainsKey(key))
  	{
  		mTapJoyData[key] = val;
  	}
  	else
  	{	  			
  		mTapJoyData.Add(key,val);
  	}
  }
  
  public void AddIABValueToDictionary(string name, string key, string val)
  {
  	if(mIABData == null)
  	{
  		mIABData = new Dictionary<string, IABStruct>();	
  	}
  		
  		productIdentifiers[productSize] = name;
  		productSize++;
  		mIABData.Add(name,new IABStruct(){_key=key, _val=val});  	
  }
  
  public void PurchaseProduct(string productID  )
  {
  	TSLogger.DEBUG(TAG,"PurchaseProduct("+productID+")");
  	
  	if(IsBillingSupported){
  		IABAndroid.purchaseProduct(productID);
  	}else{
  		TSLogger.DEBUG(TAG,"billing not Supported");
  	}
  }
  
    // Billing
	private void billingSupportedEvent( bool isSupported )
	{
		TSLogger.DEBUG(TAG,"billingSupportedEvent( " + (isSupported ? "true" : "false") + " )");
		IsBillingSupported = isSupported;
	}


	private void purchaseSignatureVerifiedEvent( string signedData, string signature )
	{
		TSLogger.DEBUG(TAG,"purchaseSignatureVerifiedEvent. signedData: " + signedData + ", signature: " + signature);
	}
	
	public void DisplayIABData(string id)
	{
		if(mIABData.ContainsKey(id))
		{
			IABAndroid.purchaseProduct(mIABData[id]._key);
		}
	}

	private void purchaseSucceededEvent( string productId )
	{
		//------
		TSLogger.DEBUG(TAG,"purchaseSucceededEvent: " + productId);
		
		foreach (KeyValuePair<string, IABStruct> i in mIABData)
		{
			IABStruct ss = i.Value;
			if(ss._key == productId )
			{
				int temp =0;
				if(int.TryParse(i.Value._val,out temp))
				{
					string temp1 = String.Format("{0}", temp/1000);
					Dictionary<string,string> myparams = new Dictionary<string,string>();
	        		myparams.Add("Coin", temp1);
					FlurryAndroid.logEvent("coinshop_coins_purchased", myparams);
					AwardTapPoints(temp);
					
					bCoinBuyed = true;	
					RemoveBannerAd();	
				}
				break;	
			}
		}
	}

	private void purchaseCancelledEvent( string productId )
	{
		TSLogger.DEBUG(TAG,"purchaseCancelledEvent: " + productId);
	}


	private void purchaseRefundedEvent( string productId )
	{
		TSLogger.DEBUG(TAG,"purchaseRefundedEvent: " + productId);
	}
	
	private void purchaseFailedEvent( string productId )
	{
		TSLogger.DEBUG(TAG,"purchaseFailedEvent: " + productId);
	}
	
	private void transactionsRestoredEvent()
	{
		TSLogger.DEBUG(TAG,"transactionsRestoredEvent");
	}
	
	private void transactionRestoreFailedEvent( string error )
	{
		TSLogger.DEBUG(TAG,"transactionRestoreFailedEvent: " + error );
	}

  //Banner error visszakapja
  private void failedToReceiveAdEvent(string error)
  {
    TSLogger.INFO(TAG,"failedToReceiveAdEvent called:" + error);
    IsBannerDisplayed = true;
	IsGetBannerAdCalled = false;
	IsBannerDestroyable = false;
  }
  //Banner OK
  private void receivedAdEvent()
  {
    TSLogger.DEBUG(TAG,"receivedAdEvent");
    
    IsBannerDisplayed = true;
	IsGetBannerAdCalled = false;
	IsBannerDestroyable = true;
  }
  //Banner destroy Admob
  public void RemoveBannerAd()
  {
	TSLogger.INFO(TAG,"RemoveBannerAd called | IsBannerDestroyable: " + IsBannerDestroyable);
	if(IsBannerDestroyable)
	{
		AdMobAndroid.hideBanner(true);
	}
    IsBannerDisplayed = false;
	IsBannerDestroyable = false;
  }
  //--------------Tapjoy Event--------------
  private void getUpdatePointsEvent(int points)
  {
    TSLogger.DEBUG(TAG,"getUpdatePointsEvent( " + points + " )");
    int diff = points - CoinNum;
    if(diff >= 0)
    {
    	CoinNum += diff;
    }
    else
    {
    	TapjoyAndroid.awardTapPoints(CoinNum - points);
    }
    
    IsGetPlayerCoinsUpdated = true;
  }
  
  public void SpendTapPoints(int amount)
  {
    TSLogger.DEBUG(TAG,"SpendTapPoints(" + amount + ")");
    CoinNum -= amount;
    TapjoyAndroid.spendTapPoints(amount);
  }
  public void AwardTapPoints(int amount)
  {
    TSLogger.DEBUG(TAG,"AwardTapPoints(" + amount + ")");
    CoinNum += amount;
    TapjoyAndroid.awardTapPoints(amount);
  }
  
  #region Chartboost callback functions!
  // ChartBoost Callback
          void didFailToLoadMoreAppsEvent() {
            Debug.Log("didFailToLoadMoreAppsEvent");
            TSLogger.DEBUG("CHARTBOOST","didFailToLoadMoreAppsEvent");
          }
   
          void didCacheInterstitialEvent(string location) {
            Debug.Log("didCacheInterstitialEvent: " + location);
            TSLogger.DEBUG("CHARTBOOST","didCacheInterstitialEvent");
          }
   
          void didCacheMoreAppsEvent() {
            Debug.Log("didCacheMoreAppsEvent");
            TSLogger.DEBUG("CHARTBOOST","didCacheMoreAppsEvent");
          }
   
          void didFinishInterstitialEvent(string param) {
            Debug.Log("didFinishInterstitialEvent: " + param);
            TSLogger.DEBUG("CHARTBOOST","didFinishInterstitialEvent" + param);

          }
   
          void didFinishMoreAppsEvent(string param) {
            Debug.Log("didFinishMoreAppsEvent: " + param);
            TSLogger.DEBUG("CHARTBOOST","didFinishMoreAppsEvent" + param);
          }
   
          void didCloseMoreAppsEvent() {
            Debug.Log("didCloseMoreAppsEvent");
            TSLogger.DEBUG("CHARTBOOST","didCloseMoreAppsEvent");
          }
   
          void didFailToLoadInterstitialEvent(string location) {
            Debug.Log("didFailToLoadInterstitialEvent: " + location);
            TSLogger.DEBUG("CHARTBOOST","didFailToLoadInterstitialEvent");
          }
   
          void didShowInterstitialEvent(string location) {
            Debug.Log("didShowInterstitialEvent: " + location);
            TSLogger.DEBUG("CHARTBOOST","didShowInterstitialEvent");
          }
   
          void didShowMoreAppsEvent() {
            Debug.Log("didShowMoreAppsEvent");
            TSLogger.DEBUG("CHARTBOOST","didShowMoreAppsEvent");
          }
   #endregion
   
   public void LoadFeaturedApp()
   {
   	TapjoyAndroid.getFeaturedApp();
   }
   
   public void ShowFeaturedApp()
   {
   	TapjoyAndroid.showFeaturedApp();
   }
   
   public void ShowOffers()
   {
    	TapjoyAndroid.showOffers();
   }
   
   public void GetPlayerTapPointsTotal()
   {
   	TapjoyAndroid.getTapPoints();
   }
   private void featuredAppDidLoadEvent( Hashtable ht )
   {
   	TSLogger.DEBUG(TAG, "featuredAppDidLoadEvent" );
   	IsFeaturedAppLoaded = true;
   }
   
   private void featuredAppFailedToLoadEvent()
   {
   	TSLogger.DEBUG(TAG, "featuredAppFailedToLoadEvent" );
   	IsFeaturedAppLoaded = false;
   	IsFeaturedAppDisplayed = true;
   }

   private void getUpdatePointsFailedEvent( string error )
   {
   	TSLogger.DEBUG(TAG, "getUpdatePointsFailedEvent: " + error );
   }

   private void getSpendPointsResponseEvent( string param )
   {
   	TSLogger.DEBUG(TAG, "getSpendPointsResponseEvent: " + param );
   }

   private void getSpendPointsResponseFailedEvent( string error )
   {
   	TSLogger.DEBUG(TAG, "getSpendPointsResponseFailedEvent: " + error );
   }

   private void getAwardPointsResponseEvent( string param )
   {
   	TSLogger.DEBUG(TAG, "getAwardPointsResponseEvent: " + param );
   }

   private void getAwardPointsResponseFailedEvent( string error )
   {
   	TSLogger.DEBUG(TAG, "getAwardPointsResponseFailedEvent: " + error );
   }

   private void earnedTapPointsEvent( string param )
   {
   	TSLogger.DEBUG(TAG, "earnedTapPointsEvent: " + param );
   }
   
   private void purchasedItemsDidLoadEvent( ArrayList items )
   {
   	TSLogger.DEBUG(TAG, "purchasedItemsDidLoad. total items: " + items.Count );
   }

   private void virtualGoodsDownloadedEvent( string productName )
   {
   	TSLogger.DEBUG(TAG, "virtualGoodsDownloadedEvent with productName: " + productName );
   }
   
   private void getDisplayAdResponseEvent()
  {
    TSLogger.DEBUG(TAG,"getDisplayAdResponseEvent");
    
    TapjoyAndroid.showDisplayAd(bannerPosX,bannerPosY);
    IsBannerDisplayed = true;
	IsGetBannerAdCalled = false;
	IsBannerDestroyable = true;
  }

  private void getDisplayAdResponseFailedEvent( string error )
  {
  	TSLogger.INFO(TAG,"getDisplayAdResponseFailedEvent called");
    TSLogger.DEBUG(TAG,"getDisplayAdResponseFailedEvent");
    IsBannerDisplayed = true;
	IsGetBannerAdCalled = false;
	IsBannerDestroyable = false;
  }
   
  public void ShowVirtualGoods()
  {
    TapjoyAndroid.showVirtualGoods();
  }
  
  public void ReloadPurchasedItems()
  {
    TapjoyAndroid.getPurchasedItems();
  }
  
  //Tölti be ezeket, mentés visszatöltés
  #region "Load_Save_ler"
  private static FileInfo GetPlayerDataFileInfo()
  {
    string persistentDataPath = Application.persistentDataPath;

    try
    {
      DirectoryInfo dirInfo = new DirectoryInfo(persistentDataPath);
      if (!dirInfo.Exists)
        dirInfo.Create();
    }
    catch (Exception err)
    {
      TSLogger.ERROR("PlayerInfoStruct", err.Message);
    }
    
    //--------
    string dataFilename = "FarmDriver2.dat";
    
    string path = Path.Combine(persistentDataPath, dataFilename);
    
    path = path.Replace("\\","/");
    TSLogger.INFO("PlayerInfo", path);


    FileInfo fileInfo = new FileInfo(path);
    TSLogger.INFO("PlayerInfo",fileInfo.FullName);

return fileInfo;
}

  #endregion
}
