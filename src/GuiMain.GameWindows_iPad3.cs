/*
 * Draws the iPad3 layout of the in-game popup windows with Unity's immediate-mode GUI: the
 * level-success summary with coin and star rewards, the pause menu, the restart confirmation, the
 * fuel purchase flow and the low-fuel warning. Each method draws one frame and handles clicks in
 * that same call, so it has to be called on every OnGUI pass while its window is up. All windows
 * share one placement scheme: a 397x207 group at (240,163) plus the ipad3x/ipad3y offset, scaled
 * by aspectx/aspecty and shifted by guioffsetx. Navigation goes through the stateManager array
 * used as a stack with stateIndex as its top, and analytics go through FlurryAndroid.logEvent.
 */
using UnityEngine;
using System.Collections.Generic;

public partial class GuiMain : MonoBehaviour
{
	//-----------------------------------------------------------------------------------------------------------------
	public void ShowSuccesWindow_iPad3()
	{
		// Stays empty when the level is rated by cargo, so the "time" analytics parameter is then
		// an empty string.
		string sTime = "";
		int iTime = 0;
		// The lost count is shown as "barely delivered" and paid at reward_coins. For example, 10
		// cargo with 3 lost, reward_fully_coins 50 and reward_coins 20 gives 7*50 = 350 plus 3*20
		// = 60.
		int iCars = gMain.LevelHaulage[gMain.CurrentHaulageLevel].MaxCargoInLevel;
		int iCarsLeft = gMain.LevelHaulage[gMain.CurrentHaulageLevel].LostCargoInLevel;
		int iCarsReward = (iCars - iCarsLeft) * gMain.LevelHaulage[gMain.CurrentHaulageLevel].reward_fully_coins;
		int iCarsBarelyReward = (iCarsLeft) * gMain.LevelHaulage[gMain.CurrentHaulageLevel].reward_coins;
		int iTimeReward = 0;
		
		// actRevardType 0 rates the run by remaining time; any other value rates it by how many
		// cargo arrived intact.
		if (gMain.LevelHaulage[gMain.CurrentHaulageLevel].actRevardType == 0) // timer SUCCES by time!
		{
			// Remaining seconds are rounded up, then split into a time of day with hours wrapped
			// mod 24, e.g. 3725 s gives "01:02:05". DateTime.Parse turns that back into a DateTime
			// carrying today's date, which is the form GetRewardStarsNumInTime takes.
			int seconds = Mathf.CeilToInt((float)gMain.restSeconds);
			int sec = (seconds % 60);
			int min = (seconds / 60) % 60;
			int hour = (seconds / 3600) % 24;
			iTime = seconds;
			sTime = string.Format("{0:00}:{1:00}:{2:00}", hour, min, sec);
			System.DateTime dTimereward = System.DateTime.Parse(sTime);
			iTimeReward = gMain.LevelHaulage[gMain.CurrentHaulageLevel].GetRewardStarsNumInTime(dTimereward);
		}
		else  // timer SUCCES by cars!
		{
			iTimeReward = gMain.LevelHaulage[gMain.CurrentHaulageLevel].GetRewardStarsNumInCar((iCars - iCarsLeft));
		}
		
		// Maps the star count to bonus coins: 3 gives 1000, 2 gives 500, 1 gives 200, any other
		// value gives 0. Continuing the cargo example with 2 stars, the overall reward is 350 + 60
		// + 500 = 910.
		int iTimeReward_coins = 0;
		if (iTimeReward == 3)
		{
			iTimeReward_coins = 1000;
		}
		if (iTimeReward == 2)
		{
			iTimeReward_coins = 500;
		}
		if (iTimeReward == 1)
		{
			iTimeReward_coins = 200;
		}
		
		
		// Rects drawn inside the group are relative to its corner and clipped to it, so the
		// 1024x1024 background label only shows its top-left 397x207 part.
		GUI.BeginGroup(new Rect(guioffsetx + aspectx*(240+ipad3x), aspecty*(163+ipad3y), aspectx*397, aspecty*207));	//  397x207 background size
		GUI.Label(new Rect(aspectx*0, aspecty*0, aspectx*1024, aspecty*1024), "", MenuGuiSkin2.customStyles[0]);
		
        // GetStyle returns the skin's own Label style object, so the color and alignment set here
        // stay on the skin for later draws and frames. That is why every window sets them again
        // before drawing text.
        GUI.skin = MainMenuFont48;
        GUIStyle labelStyle = GUI.skin.GetStyle ("Label");
        labelStyle.normal.textColor = new Color32 (238, 251, 66, 255);   // yellow text
        labelStyle.alignment = TextAnchor.MiddleCenter;
		GUI.Label(new Rect(aspectx*0, aspecty*7, aspectx*397, aspecty*60), "Succesfully finished");

		GUI.skin = MenuFontSkin32;
        labelStyle = GUI.skin.GetStyle ("Label");
		labelStyle.normal.textColor = new Color32 (255,255,255,255); // white text
		labelStyle.alignment = TextAnchor.MiddleCenter;
		string sCarsReward 				= string.Format("{0}/{1} cargo fully delivered\t\t{2} coins", (iCars - iCarsLeft),(iCars), iCarsReward);
		string sCarsBarelyReward 		= string.Format("{0}/{1} cargo barely delivered\t\t{2} coins", (iCarsLeft), (iCars), iCarsBarelyReward);
		GUI.Label(new Rect(aspectx*-10, aspecty*40, aspectx*420, aspecty*60), sCarsReward);
		GUI.Label(new Rect(aspectx*-10, aspecty*60, aspectx*420, aspecty*60), sCarsBarelyReward);
        GUI.skin = MainMenuFont48;
        labelStyle = GUI.skin.GetStyle ("Label");
        labelStyle.normal.textColor = new Color32 (87, 240, 85, 255);   // GREEN text
        string sOverAllReward 	= string.Format("Overall reward: {0} coins", iCarsReward + iCarsBarelyReward + iTimeReward_coins);
        GUI.Label(new Rect(aspectx*10, aspecty*90, aspectx*377, aspecty*60), sOverAllReward);
		
		GUI.EndGroup();

		
		// Each star is a 30x29 clipped group showing one patch of the same background atlas,
		// offset by (-629,-479). Stars sit 30 units apart and are centred on x 420: three at
		// 390/420/450, two at 405/435, one at 420.
		if (iTimeReward == 3)
		{
			GUI.BeginGroup(new Rect(guioffsetx + aspectx*(390+ipad3x), aspecty*(300+ipad3y), aspectx*30, aspecty*29));
			GUI.Label(new Rect(aspectx*(-629), aspecty*(-479), aspectx*1024, aspecty*1024), "", MenuGuiSkin2.customStyles[0]);
			GUI.EndGroup();
			GUI.BeginGroup(new Rect(guioffsetx + aspectx*(420+ipad3x), aspecty*(300+ipad3y), aspectx*30, aspecty*29));
			GUI.Label(new Rect(aspectx*(-629), aspecty*(-479), aspectx*1024, aspecty*1024), "", MenuGuiSkin2.customStyles[0]);
			GUI.EndGroup();
			GUI.BeginGroup(new Rect(guioffsetx + aspectx*(450+ipad3x), aspecty*(300+ipad3y), aspectx*30, aspecty*29));
			GUI.Label(new Rect(aspectx*(-629), aspecty*(-479), aspectx*1024, aspecty*1024), "", MenuGuiSkin2.customStyles[0]);
			GUI.EndGroup();
		}
		if (iTimeReward == 2)
		{
			GUI.BeginGroup(new Rect(guioffsetx + aspectx*(405+ipad3x), aspecty*(300+ipad3y), aspectx*30, aspecty*29));
			GUI.Label(new Rect(aspectx*(-629), aspecty*(-479), aspectx*1024, aspecty*1024), "", MenuGuiSkin2.customStyles[0]);
			GUI.EndGroup();
			GUI.BeginGroup(new Rect(guioffsetx + aspectx*(435+ipad3x), aspecty*(300+ipad3y), aspectx*30, aspecty*29));
			GUI.Label(new Rect(aspectx*(-629), aspecty*(-479), aspectx*1024, aspecty*1024), "", MenuGuiSkin2.customStyles[0]);
			GUI.EndGroup();
		}
		if (iTimeReward == 1)
		{
			GUI.BeginGroup(new Rect(guioffsetx + aspectx*(420+ipad3x), aspecty*(300+ipad3y), aspectx*30, aspecty*29));
			GUI.Label(new Rect(aspectx*(-629), aspecty*(-479), aspectx*1024, aspecty*1024), "", MenuGuiSkin2.customStyles[0]);
			GUI.EndGroup();
		}

		GUI.skin = MainMenuFont48;
		// GUI.Button returns true only on the frame the click completes, so this whole block runs
		// once per press.
		if (GUI.Button(new Rect(guioffsetx + aspectx*(420+ipad3x), aspecty*(340+ipad3y), aspectx*100, aspecty*30), "OK", MenuGuiSkin2Ipad3.customStyles[0]))
		{
			ButtonSound.PlayOneShot(ButtonSound.clip);
			bShowSuccesWindow = false;
			
			
			// Levels are zero-based in code but one-based in event names, e.g. level 0 logs
			// "delivery_level1_finished".
			string eventName = string.Format("delivery_level{0}_finished", gMain.CurrentHaulageLevel + 1);
			Dictionary<string,string> eventParams = new Dictionary<string,string>();	
			eventParams.Add("starNum", iTimeReward.ToString());
			eventParams.Add("time", sTime);
			FlurryAndroid.logEvent(eventName, eventParams,false);
			
			// Recomputed here because iTime is only filled in time-rated levels; the high score is
			// always the rounded-up remaining seconds.
			int seconds = Mathf.CeilToInt((float)gMain.restSeconds);
			iTime = seconds;
			
			gMain.SubmitHiScore(gMain.CurrentHaulageLevel, iTime);
			// Awards exactly the total shown in the "Overall reward" line.
			gMain.AwardTapPoints(iCarsReward + iCarsBarelyReward + iTimeReward_coins);
			
			gMain.LevelHaulage[gMain.CurrentHaulageLevel].SetStarNum(iTimeReward);
			// unlock next one
			if (gMain.CurrentHaulageLevel < 14)
			{
				// The next level unlocks only with 2 or more stars, and only from indices below
				// 14. Index 14 is therefore the last one that can unlock another, and LevelHaulage
				// needs at least 15 entries.
				if (iTimeReward >= 2)
				{
					gMain.LevelHaulage[gMain.CurrentHaulageLevel+1].SetUnlockState(true);
				}
			}
			gMain.ResumeGame();
			gMain.Restart();
			
			// Pops the state stack. OldState keeps the current top, then GameState becomes the
			// entry below it, so stateIndex must be at least 1 here.
			gMain.OldState =  stateManager[stateIndex];	
			stateIndex--;
			gMain.GameState	=  stateManager[stateIndex];
			
			// Clears the played flag and stops both clips, so the next success can start its audio
			// again.
			bPlayedSuccesAudio = false;
			LevelOverSound.Stop();
			LevelOverCoin.Stop();
			bShowPlayhaven = false;
			DropPLayhavenSuccesPlacement();
		}
	}

	//-----------------------------------------------------------------------------------------------------------------
	private void ShowPauseWindow_iPad3()
	{
		// Same frame and background as the success window.
		GUI.BeginGroup(new Rect(guioffsetx + aspectx*(240+ipad3x), aspecty*(163+ipad3y), aspectx*397, aspecty*207));
		GUI.Label(new Rect(aspectx*0, aspecty*0, aspectx*1024, aspecty*1024), "", MenuGuiSkin2.customStyles[0]);
		
        GUI.skin = MainMenuFont48;
        GUIStyle labelStyle = GUI.skin.GetStyle ("Label");
        labelStyle.normal.textColor = new Color32 (87, 240, 85, 255);
        labelStyle.alignment = TextAnchor.MiddleCenter;
		GUI.Label(new Rect(aspectx*5, aspecty*7, aspectx*397, aspecty*60), "GAME PAUSED!");
		
		GUI.EndGroup();
		
		GUI.skin = MainMenuFont48;
		if (GUI.Button(new Rect(guioffsetx + aspectx*(280+ipad3x) , aspecty*(330+ipad3y), aspectx*180, aspecty*30), "MAIN MENU", MenuGuiSkin2Ipad3.customStyles[0]))
		{
			ButtonSound.PlayOneShot(ButtonSound.clip);
			
			// Uses restSeconds2, not restSeconds, formatted the same way as in the success window.
			int secs = Mathf.CeilToInt((float)gMain.restSeconds2);
			int sec = (secs % 60);
			int min = (secs / 60) % 60;
			int hour = (secs / 3600) % 24;
			
			string sTime 					= string.Format("{0:00}:{1:00}:{2:00}", hour, min, sec);
			// Practice and haulage log the same parameters under different event names; other game
			// modes log nothing.
			if (gMain.GameMode == (int)GameMain.GameModeNum.PRACTICE)
			{
				Dictionary<string,string> eventParams = new Dictionary<string,string>();
				eventParams.Add("Elapsed_Time", sTime);
				eventParams.Add("Hooked_up", gMain.hooked_up.ToString());
				FlurryAndroid.logEvent("practice_mainmenu",eventParams,false);
			}
			if (gMain.GameMode == (int)GameMain.GameModeNum.HAULAGE)
			{
				Dictionary<string,string> eventParams = new Dictionary<string,string>();
				eventParams.Add("Elapsed_Time", sTime);
				eventParams.Add("Hooked_up", gMain.hooked_up.ToString());
				FlurryAndroid.logEvent("delivery_mainmenu",eventParams,false);
			}
			
			// Hook counters are cleared before leaving, so they start at zero next time.
			gMain.hooked_down = 0;
			gMain.hooked_up = 0;
			bShowPauseWindow = false;
			// Returning to the main menu collapses the state stack to a single MAINMENU entry
			// instead of popping. It then sets bGoMainMenu and resumes the game.
			stateIndex = 0;
			stateManager[stateIndex] = (int)GameMain.GameStates.MAINMENU;
			gMain.bGoMainMenu = true;
			gMain.ResumeGame();
		}

		// Resume only unpauses and brings back the in-game menu; game state and counters are left
		// unchanged.
		if (GUI.Button(new Rect(guioffsetx + aspectx*(490+ipad3x), aspecty*(330+ipad3y), aspectx*100, aspecty*30), "RESUME", MenuGuiSkin2Ipad3.customStyles[0]))
		{
			ButtonSound.PlayOneShot(ButtonSound.clip);
			gMain.ResumeGame();
			bShowPauseWindow = false;
			gMain.ShowIngameMenu(true);
		}
	}

	//-----------------------------------------------------------------------------------------------------------------
	public void ShowRestartLevelWindow_iPad3()
	{
		GUI.BeginGroup(new Rect(guioffsetx + aspectx*(240+ipad3x), aspecty*(163+ipad3y), aspectx*397, aspecty*207));
		GUI.Label(new Rect(aspectx*0, aspecty*0, aspectx*1024, aspecty*1024), "", MenuGuiSkin2.customStyles[0]);
		
        GUI.skin = MainMenuFont48;
        GUIStyle labelStyle = GUI.skin.GetStyle ("Label");
        labelStyle.normal.textColor = new Color32 (238, 251, 66, 255);
        labelStyle.alignment = TextAnchor.MiddleCenter;
		// Title is yellow; the question below it switches to the smaller white skin.
		GUI.Label(new Rect(aspectx*0, aspecty*7, aspectx*397, aspecty*60), "Restart level");

		GUI.skin = MenuFontSkin32;
        labelStyle = GUI.skin.GetStyle ("Label");
		labelStyle.normal.textColor = new Color32 (255,255,255,255);
		labelStyle.alignment = TextAnchor.MiddleCenter;
		string tLevelDesc = gMain.LevelHaulage[gMain.CurrentHaulageLevel].sLevelDesc;
		GUI.Label(new Rect(aspectx*15, aspecty*60, aspectx*377, aspecty*60), "Would you like to restart this level?\nActual progress will lost!");
		
		GUI.EndGroup();

		GUI.skin = MainMenuFont48;
		if (GUI.Button(new Rect(guioffsetx + aspectx*(270+ipad3x), aspecty*(330+ipad3y), aspectx*100, aspecty*30), "BACK", MenuGuiSkin2Ipad3.customStyles[0]))
		{
			ButtonSound.PlayOneShot(ButtonSound.clip);
			bShowRestartLevel = false;
			gMain.ShowIngameMenu(true);
		}
		if (GUI.Button(new Rect(guioffsetx + aspectx*(550+ipad3x), aspecty*(330+ipad3y), aspectx*200, aspecty*30), "RESTART", MenuGuiSkin2Ipad3.customStyles[0]))
		{
			// Elapsed time is taken from restSeconds2 and formatted as hh:mm:ss before the event
			// is logged.
			int secs 						= Mathf.CeilToInt((float)gMain.restSeconds2);
			int sec 						= (secs % 60);
			int min 						= (secs / 60) % 60;
			int hour 						= (secs / 3600) % 24;
			
			string sTime 					= string.Format("{0:00}:{1:00}:{2:00}", hour, min, sec);
			ButtonSound.PlayOneShot(ButtonSound.clip);
			if (gMain.GameMode == (int)GameMain.GameModeNum.PRACTICE)
			{
				Dictionary<string,string> eventParams = new Dictionary<string,string>();
				eventParams.Add("Elapsed_Time", sTime);
				eventParams.Add("Hooked_up", gMain.hooked_up.ToString());
				FlurryAndroid.logEvent("practice_restart",eventParams,false);
			}
			if (gMain.GameMode == (int)GameMain.GameModeNum.HAULAGE)
			{
				Dictionary<string,string> eventParams = new Dictionary<string,string>();
				eventParams.Add("Elapsed_Time", sTime);
				eventParams.Add("Hooked_up", gMain.hooked_up.ToString());
				FlurryAndroid.logEvent("delivery_restart",eventParams,false);
			}
			
			// Order: counters reset, the dialog and in-game menu switch, then RestartLevel runs
			// before ResumeGame unpauses.
			gMain.hooked_down = 0;
			gMain.hooked_up = 0;
			bShowRestartLevel = false;
			gMain.ShowIngameMenu(true);
			gMain.RestartLevel();
			gMain.ResumeGame();
		}
	}

	//-----------------------------------------------------------------------------------------------------------------
	public void ShowFuelOpsWindow_iPad3()
	{
		// Nothing is drawn while bShowAssignment is set.
		if (bShowAssignment) return;
		
		// A full tank costs 10 coins per unit of the selected vehicle's iMaxFuel, e.g. 80 units
		// cost 800 coins.
		int iFuelPrice = gMain.Traktors[gMain.SelectedCar].iMaxFuel * 10;
		// Three branches driven by two flags. First: the player put off buying earlier and still
		// cannot afford fuel, so a "Sorry" dialog offers coins or the main menu. Second: no
		// shortage is flagged, so the purchase offer is shown. Third: a shortage was just found,
		// so the "Not enough coins" dialog is shown.
		if (bShowedGetFuelButNotBuyedCoin == true && gMain.CoinNum < iFuelPrice)
		{
			GUI.BeginGroup(new Rect(guioffsetx + aspectx*(240+ipad3x), aspecty*(163+ipad3y), aspectx*397, aspecty*207));
			GUI.Label(new Rect(aspectx*0, aspecty*0, aspectx*1024, aspecty*1024), "", MenuGuiSkin2.customStyles[0]);
			
	        GUI.skin = MainMenuFont48;
	        GUIStyle labelStyle = GUI.skin.GetStyle ("Label");
	        labelStyle.normal.textColor = new Color32 (238, 251, 66, 255);
	        labelStyle.alignment = TextAnchor.MiddleCenter;
			GUI.Label(new Rect(aspectx*0, aspecty*7, aspectx*397, aspecty*60), "Sorry!");

			GUI.skin = MenuFontSkin32;
	        labelStyle = GUI.skin.GetStyle ("Label");
			labelStyle.normal.textColor = new Color32 (255,255,255,255);
			labelStyle.alignment = TextAnchor.MiddleCenter;
			labelStyle.normal.textColor = Color.white;
			GUI.Label(new Rect(aspectx*15, aspecty*60, aspectx*377, aspecty*80), "Sorry, but you are unable to continue the mission without fuel!");				
			
			GUI.EndGroup();

			// Pushes BUYSTATE onto the state stack, keeping the current top in OldState.
			if (GUI.Button(new Rect(guioffsetx + aspectx*(257+ipad3x), aspecty*(330+ipad3y), aspectx*100, aspecty*30), "BUY COINS", MenuGuiSkin2Ipad3.customStyles[0]))
			{
				ButtonSound.PlayOneShot(ButtonSound.clip);
				gMain.OldState =  stateManager[stateIndex];	
				stateIndex++;
				stateManager[stateIndex] = (int)GameMain.GameStates.BUYSTATE;
				gMain.GameState	=  stateManager[stateIndex];
				
				// bShowedGetFuelButNotBuyedCoin stays true here. If the player comes back still
				// short of coins, this same dialog appears again; with enough coins the offer
				// branch is shown.
				bShowFuelNotEnoughtCoin = false;
			}
			if (GUI.Button(new Rect(guioffsetx + aspectx*(520+ipad3x), aspecty*(330+ipad3y), aspectx*100, aspecty*30), "MAIN MENU", MenuGuiSkin2Ipad3.customStyles[0]))
			{
				ButtonSound.PlayOneShot(ButtonSound.clip);
				// Leaves for the main menu the same way as the pause window: the stack is reset to
				// MAINMENU and the game resumed.
				bShowFuelOopsMessage = false;
				stateIndex = 0;
				stateManager[stateIndex] = (int)GameMain.GameStates.MAINMENU;
				gMain.bGoMainMenu = true;
				gMain.ResumeGame();
			}
		}
		else if (bShowFuelNotEnoughtCoin == false)
		{
			GUI.BeginGroup(new Rect(guioffsetx + aspectx*(240+ipad3x), aspecty*(163+ipad3y), aspectx*397, aspecty*207));
			GUI.Label(new Rect(aspectx*0, aspecty*0, aspectx*1024, aspecty*1024), "", MenuGuiSkin2.customStyles[0]);
			
	        GUI.skin = MainMenuFont48;
	        GUIStyle labelStyle = GUI.skin.GetStyle ("Label");
	        labelStyle.normal.textColor = new Color32 (238, 251, 66, 255);
	        labelStyle.alignment = TextAnchor.MiddleCenter;
			GUI.Label(new Rect(aspectx*0, aspecty*7, aspectx*397, aspecty*60), "Get Fuel");

			GUI.skin = MenuFontSkin32;
	        labelStyle = GUI.skin.GetStyle ("Label");
			labelStyle.normal.textColor = new Color32 (255,255,255,255);
			labelStyle.alignment = TextAnchor.MiddleCenter;
			// The "0,0" format groups thousands, e.g. 800 shows as "800" and 1500 as "1,500".
			string tPrice  =  string.Format("{0:0,0}", iFuelPrice);
			string tInfoStr = " Would you like to fulfill your tank for " + tPrice + " coins?";
			GUI.Label(new Rect(aspectx*15, aspecty*70, aspectx*377, aspecty*80), tInfoStr);
			GUI.EndGroup();

			GUI.skin = MainMenuFont48;
			if (GUI.Button(new Rect(guioffsetx + aspectx*(410+ipad3x), aspecty*(330+ipad3y), aspectx*200, aspecty*30), "GET FUEL", MenuGuiSkin2Ipad3.customStyles[0]))
			{
				ButtonSound.PlayOneShot(ButtonSound.clip);
				// Coins are checked at click time. A shortage sets bShowFuelNotEnoughtCoin, which
				// switches to the third branch on the next frame.
				if (gMain.CoinNum < iFuelPrice)
				{
					// No enought coin
					bShowFuelNotEnoughtCoin = true;
				}
				else
				{
					//enought coin
					string eventName = string.Format("fuel_purchased_level{0}", gMain.CurrentHaulageLevel + 1);
					// Logs the purchase with the one-based level number in the event name.
					FlurryAndroid.logEvent(eventName,false);
					// Coins are spent before the tank is refilled, then both fuel flags are
					// cleared and the in-game menu returns.
					gMain.SpendTapPoints(iFuelPrice);

					gMain.Traktors[gMain.SelectedCar].resetFuelParams();
					bShowFuelOopsMessage = false;
					bShowedGetFuelButNotBuyedCoin = false;
					
					gMain.ShowIngameMenu(true);
				}
			}
		}
		else
		{
			GUI.BeginGroup(new Rect(guioffsetx + aspectx*(240+ipad3x), aspecty*(163+ipad3y), aspectx*397, aspecty*207));
			GUI.Label(new Rect(aspectx*0, aspecty*0, aspectx*1024, aspecty*1024), "", MenuGuiSkin2.customStyles[0]);
			
	        GUI.skin = MainMenuFont48;
	        GUIStyle labelStyle = GUI.skin.GetStyle ("Label");
	        labelStyle.normal.textColor = new Color32 (238, 251, 66, 255);
	        labelStyle.alignment = TextAnchor.MiddleCenter;
			GUI.Label(new Rect(aspectx*0, aspecty*7, aspectx*397, aspecty*60), "Not enough coins!");

	        // This sets white on the 48 skin's Label style, which also affects later uses of that
	        // skin.
	        labelStyle.normal.textColor = new Color32(255, 255, 255, 255); 
			GUI.skin = MenuFontSkin32;
	        labelStyle = GUI.skin.GetStyle ("Label");
			labelStyle.normal.textColor = new Color32 (255,255,255,255);
			labelStyle.alignment = TextAnchor.MiddleCenter;
			// The leading newlines push the message down inside its 100-high label.
			GUI.Label(new Rect(aspectx*15, aspecty*20, aspectx*377, aspecty*100), "\n\n\nOooops! You need more coins to continue the mission!");
			GUI.EndGroup();

			GUI.skin = MainMenuFont48;
			if (GUI.Button(new Rect(guioffsetx + aspectx*(300+ipad3x), aspecty*(330+ipad3y), aspectx*100, aspecty*30), "BUY COINS", MenuGuiSkin2Ipad3.customStyles[0]))
			{
				ButtonSound.PlayOneShot(ButtonSound.clip);
				gMain.OldState =  stateManager[stateIndex];	
				stateIndex++;
				stateManager[stateIndex] = (int)GameMain.GameStates.BUYSTATE;
				gMain.GameState	=  stateManager[stateIndex];
				
				bShowFuelNotEnoughtCoin = false;
				// Buying coins and "LATER" both mark the purchase as put off and clear the
				// shortage flag. The next frame then shows the first branch if coins are still
				// short, or the offer if they now suffice.
				bShowedGetFuelButNotBuyedCoin = true;
			}
			if (GUI.Button(new Rect(guioffsetx + aspectx*(520+ipad3x), aspecty*(330+ipad3y), aspectx*100, aspecty*30), "LATER", MenuGuiSkin2Ipad3.customStyles[0]))
			{
				ButtonSound.PlayOneShot(ButtonSound.clip);
				bShowFuelNotEnoughtCoin = false;
				bShowedGetFuelButNotBuyedCoin = true;
			}
		}
	}

	//-----------------------------------------------------------------------------------------------------------------
	private void ShowFuelNeedWindow_iPad3()
	{
		// Only a warning with no buttons; it draws with MainMenuFontSkin48 and shows the message
		// in red.
		GUI.BeginGroup(new Rect(guioffsetx + aspectx*(240+ipad3x), aspecty*(163+ipad3y), aspectx*397, aspecty*207));
		GUI.Label(new Rect(aspectx*0, aspecty*0, aspectx*1024, aspecty*1024), "", MenuGuiSkin2.customStyles[0]);
		
        GUI.skin = MainMenuFontSkin48;
        GUIStyle labelStyle = GUI.skin.GetStyle ("Label");
        labelStyle.normal.textColor = new Color32 (238, 251, 66, 255);
        labelStyle.alignment = TextAnchor.MiddleCenter;
		GUI.Label(new Rect(aspectx*5, aspecty*7, aspectx*397, aspecty*60), "Oooooops!");

        GUI.skin = MainMenuFontSkin48;
        labelStyle = GUI.skin.GetStyle ("Label");
        labelStyle.normal.textColor = new Color32(255, 0, 0, 255); 
        labelStyle.alignment = TextAnchor.MiddleCenter;
		GUI.Label(new Rect(aspectx*20, aspecty*60, aspectx*377, aspecty*60), "You are running out of fuel");
		GUI.EndGroup();
		
	}
}
