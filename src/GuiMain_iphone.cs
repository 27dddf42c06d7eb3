/*
 * Draws the iPhone layouts of several in-game popups with Unity's immediate-mode GUI: an offer to
 * unlock all levels, a paid unlock of one level, a purchase of the tractor a haulage level needs,
 * the tutorial pages, the current cargo assignment and scrolling credits. Each method is meant to
 * run on every GUI pass, drawing its window and handling a button click on the same pass. The
 * unlock and purchase windows share the bNotEnoughCoins flag: a click without enough coins only
 * sets it, and the next pass draws the "not enough coins" view instead of the offer. Screens are
 * changed through the stateManager array and stateIndex: going back decrements the index, and BUY
 * COINS writes BUYSTATE into the next slot. All positions are scaled by aspectx and aspecty and
 * shifted by guioffsetx.
 */
using UnityEngine;
using System.Collections.Generic;

public partial class GuiMain : MonoBehaviour
{
	/// <summary>
	/// For the skill-full and haulage modes, shows the price of unlocking every locked level and
	/// handles YES, LATER and BUY COINS. Any other game mode draws nothing.
	/// </summary>
	void ShowUnlockAllMessageWindow_iphone()
	{
		// message window postion
		int messy = 75;
		
		// skill-full
		if(gMain.GameMode==(int)GameMain.GameModeNum.SKILLFULL)
		{
			// Starts at 4 and is passed by ref, so countLockedAndMax2StarLevel can change it
			// before it appears in the message. The returned value is the coin price used for both
			// the label and the purchase.
			int newTractorCount=4;
			int coinCost=countLockedAndMax2StarLevel(ref newTractorCount);
			
			// The group clips the 1024x1024 label to 397x207, so only the top-left part of the
			// customStyles[0] background is drawn as the window frame.
			GUI.BeginGroup(new Rect(guioffsetx+aspectx*227,messy+aspecty*163,aspectx*397,aspecty*207));
			GUI.Label(new Rect(aspectx*0,aspecty*0,aspectx*1024,aspecty*1024),string.Empty ,MenuGuiSkin2.customStyles[0]);
			GUI.EndGroup();			
			
			GUI.skin = MainMenuFont10;
			// GetStyle returns the skin's own Label style, so the colour changes below persist for
			// every later label drawn with this skin, not just for this window.
			GUIStyle textStyle = GUI.skin.GetStyle("Label");
			
			if(!bNotEnoughCoins)
			{				
				string sLevelComplete=gMain.GameModeNames[gMain.GameMode];				
				textStyle.normal.textColor = new Color32(255, 255, 255, 255);
				GUI.Label(new Rect(guioffsetx+aspectx*290, messy+aspecty*169, aspectx*287, aspecty*140), sLevelComplete+"\n\nWould you like to unlock and play\nall of the levels included in the package now ?\n"+System.Convert.ToString(newTractorCount)+" new traktors included !");								
				
				// The custom format "0,0" inserts the culture's group separator and pads to at
				// least two digits. For example, 25000 becomes "25,000" and 5 becomes "05".
				string sCoin = string.Format("{0:0,0}", (coinCost))+" FARM COINS";				
				textStyle.normal.textColor = new Color32(87,240,85,255);
				GUI.Label(new Rect(guioffsetx+aspectx*290, messy+aspecty*300, aspectx*287, aspecty*50), sCoin);		

				if(GUI.Button(new Rect(guioffsetx+aspectx*542, messy+aspecty*340, aspectx*100, aspecty*30),  "YES", MenuGuiSkin2.customStyles[2]))
				{
					ButtonSound.PlayOneShot(ButtonSound.clip);
					
					FlurryAndroid.logEvent("unlock_all_yes_clicked");//popup "YES"(10)
					
					// A short balance only switches the view; nothing is spent, and the window
					// stays open in the not-enough-coins layout.
					if(gMain.CoinNum<coinCost)
					{
						bNotEnoughCoins=true;
					}
					else
					{
						// Coins are spent before the unlock. The screen then returns to the
						// previous stack entry, recording the current one as OldState, and
						// bShowAllUnlockButton is cleared so the offer is not shown again.
						gMain.SpendTapPoints(coinCost);
						UnlockAllLevelAndTractor();
						gMain.OldState=stateManager[stateIndex];
						stateIndex--;
						gMain.GameState=stateManager[stateIndex];
						bNotEnoughCoins=false;
						bShowAllUnlockButton=false;
						
						//flurry analytis
						//popup unlock purcased (11)
						FlurryAndroid.logEvent("unlock_all_purcased");
					}
				}
				if(GUI.Button(new Rect(guioffsetx+aspectx*257, messy+aspecty*340, aspectx*100, aspecty*30),  "LATER", MenuGuiSkin2.customStyles[2]))
				{
					ButtonSound.PlayOneShot(ButtonSound.clip);
					
					// Leaving records the current state in OldState, then steps stateIndex back
					// one slot and makes that entry the active game state.
					gMain.OldState=stateManager[stateIndex];
					stateIndex--;
					gMain.GameState=stateManager[stateIndex];
					bNotEnoughCoins=false;
				}
			}
			else
			{
				string sNotEnoughCoin = "Not enough coins";
				textStyle.normal.textColor = new Color32(255, 255, 255, 255);
				GUI.Label(new Rect(guioffsetx+aspectx*290, messy+aspecty*169, aspectx*287, aspecty*140), sNotEnoughCoin+"\n\n\nOooops! You need more coins to unlock this package!");								
				if(GUI.Button(new Rect(guioffsetx+aspectx*257, messy+aspecty*330, aspectx*100, aspecty*30),  "BUY COINS", MenuGuiSkin2.customStyles[2]))
				{
					ButtonSound.PlayOneShot(ButtonSound.clip);
					gMain.OldState=stateManager[stateIndex];
					// Goes forward instead of back: the next slot is overwritten with BUYSTATE, so
					// any state that was stored there is replaced. The flag is reset so that this
					// window opens in the offer view again.
					stateIndex++;
					stateManager[stateIndex]=(int)GameMain.GameStates.BUYSTATE;
					gMain.GameState=stateManager[stateIndex];	
					bNotEnoughCoins=false;						
				}
				if(GUI.Button(new Rect(guioffsetx+aspectx*520, messy+aspecty*330, aspectx*100, aspecty*30),  "LATER", MenuGuiSkin2.customStyles[2]))
				{
					ButtonSound.PlayOneShot(ButtonSound.clip);
					gMain.OldState=stateManager[stateIndex];
					stateIndex--;
					gMain.GameState=stateManager[stateIndex];	
					bNotEnoughCoins=false;
				}
			}		
		}
		
		// haulage
		if(gMain.GameMode==(int)GameMain.GameModeNum.HAULAGE)
		{
			// Same flow as the skill-full branch, with a slightly lower frame and wider, centred
			// text. This branch logs no event when YES is clicked.
			int newTractorCount=4;
			int coinCost=countLockedAndMax2StarLevel(ref newTractorCount);
			
			GUI.BeginGroup(new Rect(guioffsetx+aspectx*227,messy+aspecty*173,aspectx*397,aspecty*207));
			GUI.Label(new Rect(aspectx*0,aspecty*0,aspectx*1024,aspecty*1024),string.Empty ,MenuGuiSkin2.customStyles[0]);
			GUI.EndGroup();

			GUI.skin = MainMenuFont10;
			GUIStyle textStyle = GUI.skin.GetStyle("Label");
			// Centre alignment is set on the shared Label style and is never reset in this method.
			textStyle.alignment=TextAnchor.MiddleCenter;

			if(!bNotEnoughCoins)
			{				
				string sLevelComplete=gMain.GameModeNames[gMain.GameMode];				
				textStyle.normal.textColor = new Color32(255, 255, 255, 255);
				GUI.Label(new Rect(guioffsetx+aspectx*225, messy+aspecty*175, aspectx*400, aspecty*140), sLevelComplete+"\n\nWould you like to unlock and play\n all of the levels included in the \npackage now ?\n"+System.Convert.ToString(newTractorCount)+" new traktors included !");								
				
				string sCoin = string.Format("{0:0,0}", (coinCost))+" FARM COINS";				
				textStyle.normal.textColor = new Color32(87,240,85,255);
				GUI.Label(new Rect(guioffsetx+aspectx*290, messy+aspecty*300, aspectx*287, aspecty*50), sCoin);			

				if(GUI.Button(new Rect(guioffsetx+aspectx*542, messy+aspecty*340, aspectx*100, aspecty*30),  "YES", MenuGuiSkin2.customStyles[2]))
				{
					ButtonSound.PlayOneShot(ButtonSound.clip);
					if(gMain.CoinNum<coinCost)
					{
						bNotEnoughCoins=true;
					}
					else
					{					
						gMain.SpendTapPoints(coinCost);
						UnlockAllLevelAndTractor();
						gMain.OldState=stateManager[stateIndex];
						stateIndex--;
						gMain.GameState=stateManager[stateIndex];
						bNotEnoughCoins=false;
						bShowAllUnlockButton=false;
						
						//flurry analytis
						FlurryAndroid.logEvent("unlock_all_purcased");
					}
				}
				if(GUI.Button(new Rect(guioffsetx+aspectx*237, messy+aspecty*340, aspectx*100, aspecty*30),  "LATER", MenuGuiSkin2.customStyles[2]))
				{
					ButtonSound.PlayOneShot(ButtonSound.clip);
					gMain.OldState=stateManager[stateIndex];
					stateIndex--;
					gMain.GameState=stateManager[stateIndex];
					bNotEnoughCoins=false;
				}
			}
			else
			{
				string sNotEnoughCoin = "Not enough coins";
				textStyle.normal.textColor = new Color32(255, 255, 255, 255);
				GUI.Label(new Rect(guioffsetx+aspectx*290, messy+aspecty*169, aspectx*287, aspecty*140), sNotEnoughCoin+"\n\n\nOooops! You need more coins to unlock this package!");								
				if(GUI.Button(new Rect(guioffsetx+aspectx*257, messy+aspecty*330, aspectx*100, aspecty*30),  "BUY COINS", MenuGuiSkin2.customStyles[2]))
				{
					ButtonSound.PlayOneShot(ButtonSound.clip);
					gMain.OldState=stateManager[stateIndex];
					stateIndex++;
					stateManager[stateIndex]=(int)GameMain.GameStates.BUYSTATE;
					gMain.GameState=stateManager[stateIndex];
					bNotEnoughCoins=false;								
				}
				if(GUI.Button(new Rect(guioffsetx+aspectx*520, messy+aspecty*330, aspectx*100, aspecty*30),  "LATER", MenuGuiSkin2.customStyles[2]))
				{
					ButtonSound.PlayOneShot(ButtonSound.clip);
					gMain.OldState=stateManager[stateIndex];
					stateIndex--;
					gMain.GameState=stateManager[stateIndex];	
					bNotEnoughCoins=false;
				}
			}				
		}
	}
	
	/// <summary>
	/// Offers a paid unlock of the single locked level iCanUnlockLevelNum for a fixed 10000 coins.
	/// This window is closed through bShowLevelUnlockMessageWindow, not through the state stack,
	/// except for BUY COINS.
	/// </summary>
	void ShowLevelUnlockWindow_iphone()
	{
		int messy = 75;
		
		GUI.BeginGroup(new Rect(guioffsetx+aspectx*290,messy+aspecty*163,aspectx*397,aspecty*207));
		GUI.Label(new Rect(aspectx*0,aspecty*0,aspectx*1024,aspecty*1024),string.Empty ,MenuGuiSkin2.customStyles[0]);
		GUI.EndGroup();
		
		GUI.skin = MainMenuFont8;
		GUIStyle textStyle = GUI.skin.GetStyle("Label");
		textStyle.alignment=TextAnchor.MiddleCenter;
		
		// A 63x63 badge. The -418,-72 offset moves the same 1024x1024 background so that a
		// different region of it shows through the clip.
		GUI.BeginGroup(new Rect(guioffsetx+aspectx*462,messy+aspecty*182,aspectx*63,aspecty*63));
		GUI.Label(new Rect(aspectx*-418,aspecty*-72,aspectx*1024,aspecty*1024),string.Empty ,MenuGuiSkin2.customStyles[0]);
		GUI.skin = MainMenuFont12;
		GUIStyle levelNumTextStyle = GUI.skin.GetStyle("Label");
		levelNumTextStyle.normal.textColor = new Color32(255, 255, 255, 255);
		levelNumTextStyle.alignment=TextAnchor.MiddleCenter;
		// iCanUnlockLevelNum is used as a zero-based array index below, so one is added for
		// display. For example, index 4 is shown as level 5.
		GUI.Label(new Rect(aspectx*0,aspecty*8,aspectx*63,aspecty*63),System.Convert.ToString(iCanUnlockLevelNum+1));
		GUI.EndGroup();
		
		GUI.skin = MainMenuFont8;
		textStyle = GUI.skin.GetStyle("Label");
		
		if(!bNotEnoughCoins)
		{
			GUI.skin = MainMenuFont8;
			textStyle  = GUI.skin.GetStyle("Label");
			textStyle.alignment=TextAnchor.MiddleCenter;
			textStyle.normal.textColor = new Color32(255, 255, 255, 255);
			GUI.Label(new Rect(guioffsetx+aspectx*295, messy+aspecty*225, aspectx*380, aspecty*140), "You need to reach at least 2 stars on the previous level to unlock the new one for free.\nOr a quick unlock is aviable for 10.000 coins.");					

			GUI.skin = MainMenuFont8;
			textStyle  = GUI.skin.GetStyle("Label");
			textStyle.alignment=TextAnchor.MiddleCenter;
			
			textStyle = GUI.skin.GetStyle("Label");		
			if(GUI.Button(new Rect(guioffsetx+aspectx*582, messy+aspecty*340, aspectx*100, aspecty*30),  "UNLOCK", MenuGuiSkin2.customStyles[2]))
			{
				ButtonSound.PlayOneShot(ButtonSound.clip);
				// The check and the amount spent both use the literal 10000 shown in the message
				// text, so the text and this code must be changed together.
				if(gMain.CoinNum<10000)
				{
					bNotEnoughCoins=true;
				}
				else
				{
					gMain.SpendTapPoints(10000);
					bShowLevelUnlockMessageWindow=false;
					// Only the level array of the active mode is unlocked. That level also becomes
					// the current level, so it is the one selected after the window closes.
					if(gMain.GameMode==(int)GameMain.GameModeNum.SKILLFULL)
					{
						gMain.LevelSkillFull[iCanUnlockLevelNum].SetUnlockState(true);
						
						gMain.CurrentSkillFullLevel=iCanUnlockLevelNum;
					}
					if(gMain.GameMode==(int)GameMain.GameModeNum.HAULAGE)
					{
						gMain.LevelHaulage[iCanUnlockLevelNum].SetUnlockState(true);
						
						gMain.CurrentHaulageLevel=iCanUnlockLevelNum;
					}
					
					bNotEnoughCoins=false;
				}
			}
			if(GUI.Button(new Rect(guioffsetx+aspectx*300, messy+aspecty*340, aspectx*100, aspecty*30),  "LATER",  MenuGuiSkin2.customStyles[2]))
			{
				ButtonSound.PlayOneShot(ButtonSound.clip);
				bShowLevelUnlockMessageWindow=false;
				bNotEnoughCoins=false;
			}
		}
		else
		{
			GUI.skin = MainMenuFont8;
			textStyle  = GUI.skin.GetStyle("Label");
			textStyle.alignment=TextAnchor.MiddleCenter;			
			textStyle.normal.textColor = new Color32(255, 255, 255, 255);
			GUI.Label(new Rect(guioffsetx+aspectx*295, messy+aspecty*220, aspectx*380, aspecty*140), "Unfortunately you don't have enough coins for a quick unlock process to play this level.");									
			GUI.skin = MainMenuFont8;
			textStyle  = GUI.skin.GetStyle("Label");
			if(GUI.Button(new Rect(guioffsetx+aspectx*572, messy+aspecty*330, aspectx*100, aspecty*30),  "BUY COINS", MenuGuiSkin2.customStyles[2]))
			{
				ButtonSound.PlayOneShot(ButtonSound.clip);
				// Unlike the level's LATER buttons, this pushes BUYSTATE onto the state stack and
				// also hides the window, so it is closed when the buy screen returns.
				gMain.OldState=stateManager[stateIndex];
				stateIndex++;
				stateManager[stateIndex]=(int)GameMain.GameStates.BUYSTATE;
				gMain.GameState=stateManager[stateIndex];					
				bNotEnoughCoins=false;		
				bShowLevelUnlockMessageWindow=false;
			}
			if(GUI.Button(new Rect(guioffsetx+aspectx*315, messy+aspecty*330, aspectx*100, aspecty*30), "LATER",  MenuGuiSkin2.customStyles[2]))
			{
				ButtonSound.PlayOneShot(ButtonSound.clip);
				
				bShowLevelUnlockMessageWindow=false;
				bNotEnoughCoins=false;
			}
		}		
	}
	
	/// <summary>
	/// Draws the "no fitting vehicle" offer for the current haulage level, lets the player buy the
	/// required tractor, and then restarts the level in the TURNDATA state. The background texture
	/// is positioned in every game mode, but the window itself is drawn only in haulage.
	/// </summary>
	void ShowPlayLevelNewTractor_iphone()
	{
		int messy = 75;
		
		
		GUITexture buyTractorBg = GameObject.Find("levelBuyTraktorbg")?.guiTexture;
		if(buyTractorBg) {
			// When DeviceID is 5, the background inset is moved a further 80 scaled units to the
			// left. Every other value uses the -240 position.
			if (DeviceID == 5) {
				buyTractorBg.pixelInset=new Rect(guioffsetx-320*aspectx,-10-130*aspecty,380*aspectx,190*aspecty );
			} else {
				buyTractorBg.pixelInset=new Rect(guioffsetx-240*aspectx,-10-130*aspecty,380*aspectx,190*aspecty );
			}
		}

		
		// haulage
		if(gMain.GameMode==(int)GameMain.GameModeNum.HAULAGE)
		{			
			//render the back text			
			GUI.BeginGroup(new Rect(guioffsetx+aspectx*30,messy+aspecty*200,aspectx*215,aspecty*89));
			GUI.Label(new Rect(aspectx*-15,aspecty*-417,aspectx*1024,aspecty*1024),string.Empty ,MenuGuiSkin2.customStyles[0]);
			GUI.EndGroup();			
			
			GUI.skin = MainMenuFont10;
			GUIStyle textStyle = GUI.skin.GetStyle("Label");
			textStyle.normal.textColor = new Color32(255, 255, 0, 255);
			textStyle.alignment=TextAnchor.MiddleCenter;
			GUI.Label(new Rect(guioffsetx+aspectx*30, messy+aspecty*170, aspectx*215, aspecty*32), gMain.GameModeNames[(int)GameMain.GameModeNum.HAULAGE]);
			
			if(!bNotEnoughCoins)
			{
				GUI.skin = MainMenuFont8;
				textStyle  = GUI.skin.GetStyle("Label");
				textStyle.alignment=TextAnchor.MiddleCenter;
				
				// GetLevelNeedTractor is treated as one-based, so one is subtracted to index
				// Traktors and buyedTractor. For example, a value of 3 selects Traktors[2] and
				// sets the preview camera to MiniCamStartPos - 40.
				int iNeedTraktor = gMain.LevelHaulage[gMain.CurrentHaulageLevel].GetLevelNeedTractor() - 1;
				MiniCameraOffset = MiniCamStartPos - (iNeedTraktor * 20);
				string sTractor = gMain.Traktors[iNeedTraktor].sType;
				
				textStyle.normal.textColor = new Color32(255, 255, 255, 255);
				GUI.Label(new Rect(guioffsetx+aspectx*470, aspecty*190, aspectx*200, aspecty*300), "No fitting vehicle!\n\n You need to buy\n"+sTractor+"\nto play this level!");								
				string sPrice = string.Format("{0:0,0} coins", gMain.Traktors[iNeedTraktor].iPrice);
				
				textStyle.normal.textColor = new Color32(87,240,85,255);
				GUI.Label(new Rect(guioffsetx+aspectx*470, aspecty*375, aspectx*200, aspecty*50), sPrice);			
				if(GUI.Button(new Rect(guioffsetx+aspectx*532, aspecty*465, aspectx*100, aspecty*30),  "BUY TRACTOR", MenuGuiSkin2.customStyles[2]))
				{
					ButtonSound.PlayOneShot(ButtonSound.clip);
					// The analytics name changes back to the one-based number. For index 2, it is
					// "Traktor3".
					string sTraktor= string.Format("Traktor{0}",iNeedTraktor+1);
					Dictionary<string, string> LevelParam = new Dictionary<string, string>();
					LevelParam.Add("traktor",sTraktor);
					FlurryAndroid.logEvent("buytractor_screen_buytractor_click",LevelParam);
					// As in the other windows, a short balance only sets bNotEnoughCoins. The
					// price is read from the same Traktors entry that is displayed.
					if(gMain.CoinNum<gMain.Traktors[iNeedTraktor].iPrice)
					{
						bNotEnoughCoins=true;
					}				
					else
					{
						gMain.SelectedCar = iNeedTraktor;
						gMain.SpendTapPoints(gMain.Traktors[iNeedTraktor].iPrice);
						// Marks the tractor as owned with a 1, selects it, clears the
						// finished-level windows and restarts the level, so play begins with the
						// new vehicle.
						gMain.buyedTractor[iNeedTraktor]=1;
						gMain.levelStart=true;
						gMain.ResumeGame();
						gMain.SelectedCar = iNeedTraktor;
						gMain.bShowTurnFinishedWindow=false;
						gMain.bLevelFinished=false;
						bShowSuccesWindow=false;
						if(gMain.GameMode==(int)GameMain.GameModeNum.HAULAGE)
						{
							gMain.RestartLevel();
						}
						// The index is stepped down only to read the entry below into OldState,
						// then stepped back up. The current slot is overwritten in place with
						// TURNDATA, so the stack does not grow here.
						stateIndex--;
						gMain.OldState=stateManager[stateIndex];
						stateIndex++;
						stateManager[stateIndex]=(int)GameMain.GameStates.TURNDATA;//garage
						gMain.GameState=stateManager[stateIndex];
					}
				}
				if(GUI.Button(new Rect(guioffsetx+aspectx*332, aspecty*465, aspectx*100, aspecty*30),  "LATER",  MenuGuiSkin2.customStyles[2]))
				{
					ButtonSound.PlayOneShot(ButtonSound.clip);
					gMain.OldState=stateManager[stateIndex];
					stateIndex--;
					gMain.GameState=stateManager[stateIndex];
					FlurryAndroid.logEvent("buytractor_screen_later_click");
				}
			}
			else
			{
				GUI.skin = MainMenuFont8;
				textStyle  = GUI.skin.GetStyle("Label");
				textStyle.alignment=TextAnchor.MiddleCenter;
				textStyle.normal.textColor = new Color32(255, 255, 255, 255);
				GUI.Label(new Rect(guioffsetx+aspectx*470, aspecty*190, aspectx*200, aspecty*300), "Not enought coins\n\n Oooops! You need\nmore coins\nto buy this traktor!");								
				if(GUI.Button(new Rect(guioffsetx+aspectx*532, aspecty*465, aspectx*100, aspecty*30),  "BUY COINS", MenuGuiSkin2.customStyles[2]))
				{
					ButtonSound.PlayOneShot(ButtonSound.clip);
					gMain.OldState=stateManager[stateIndex];
					stateIndex++;
					stateManager[stateIndex]=(int)GameMain.GameStates.BUYSTATE;
					gMain.GameState=stateManager[stateIndex];
					bNotEnoughCoins=false;						
				}
				if(GUI.Button(new Rect(guioffsetx+aspectx*332, aspecty*465, aspectx*100, aspecty*30),  "LATER",  MenuGuiSkin2.customStyles[2]))
				{
					ButtonSound.PlayOneShot(ButtonSound.clip);
					FlurryAndroid.logEvent("buytractor_notenoughtcoin_later");
					gMain.OldState=stateManager[stateIndex];
					stateIndex--;
					gMain.GameState=stateManager[stateIndex];
					bNotEnoughCoins=false;	
				}
			}
		}
	}
	
	/// <summary>
	/// Shows a tutorial page. Page 0 asks whether to start the tutorial, and pages 1 to 5 have
	/// their own text. Any other page keeps the page-0 question text but gets the OK button.
	/// </summary>
	public void ShowTutorialWindow_iphone( int page )
	{			
		string sTutorial = "Are you playing \"Farm Driver\" for the first time?";
		
		if ( page == 1 )
			sTutorial = "Welcome to the Farm, driver ! Your task is to deliver different cargos in time to important stages like the piggery, the cowshed, " +
				"the sawmill and the dairy. This is the Central of the farm, you'll bring some cargos \"to\" and \"from\" here.\n\n" +
				"First, drive your tractor to the water cargo in the front of you.";
		if ( page == 2 )
			sTutorial = "Now connect the cargo. Bring closer your tractor to the water tank's connection point.";
		if ( page == 3 )
			sTutorial = "Now take the cargo to the target. This time this is the cowshed. There are several signs in the center to find the targets easily. " +
				"See the ground's paints and the signs right after them.\n\n" +
				"Find the green square on the ground when arrived to your target stage, and take the cargo to there.";
		if ( page == 4 )
			sTutorial = "Now press the disconnect button on the left to disconnect the cargo. It's easy :)\n\n" +
				"To check your next target press the \"?\" on the top left of the screen and see the \"Actual cargo\". It's tell your next job all the time.";
		if ( page == 5 )
			sTutorial = "Do not lost elements from the cargo!\nYour final coin reward  will smaller if you lost some of them. For the highest reward " +
				"deliver all the cargos without losses. If all the elements are lost, you must to restart the level.\n\n" +
				" You can restart the level manually also pressing the \"2 round arrows\" icon at the right of your screen.";
		
		// The group stays open until after the body text, so the title and text are positioned
		// relative to the window, not the screen.
		GUI.BeginGroup(new Rect(guioffsetx+aspectx*240,aspecty*163,aspectx*397,aspecty*207));
		GUI.Label(new Rect(aspectx*0,aspecty*0,aspectx*1024,aspecty*1024),string.Empty ,MenuGuiSkin2.customStyles[0]);
		
		GUI.skin = MainMenuFont8;
		GUIStyle textStyle = GUI.skin.GetStyle("Label");
		textStyle.normal.textColor = new Color32(87,240,85,255);
		textStyle.alignment=TextAnchor.MiddleCenter;
		GUI.Label(new Rect(aspectx*5, aspecty*2, aspectx*397, aspecty*40), "TUTORIAL");	

		GUI.skin = MainMenuFont8;
		textStyle = GUI.skin.GetStyle("Label");
		textStyle.normal.textColor = new Color32(255, 255, 255, 255);
		textStyle.alignment=TextAnchor.MiddleCenter;	
		GUI.Label(new Rect(aspectx*5, aspecty*10, aspectx*380, aspecty*200), sTutorial);				
		GUI.EndGroup();
		
		GUI.skin = MainMenuFont8;
		
		// NO hides the help screen. YES starts the tutorial at page 1 and sets oldTutorialPage to
		// 0, which marks that page as not yet acknowledged. Both resume the game and show the
		// in-game menu.
		if ( page == 0 ) {
			if(GUI.Button(new Rect(guioffsetx+aspectx*380, aspecty*330, aspectx*50, aspecty*30),  "NO", MenuGuiSkin2.customStyles[2])) {
				ButtonSound.PlayOneShot(ButtonSound.clip);
				gMain.ResumeGame();
				gMain.bShowHelpScreen = false;
				gMain.ShowIngameMenu(true);
				FlurryAndroid.logEvent("Tutorial_NO");
			}
			if(GUI.Button(new Rect(guioffsetx+aspectx*450, aspecty*330, aspectx*50, aspecty*30),  "YES", MenuGuiSkin2.customStyles[2])) {
				ButtonSound.PlayOneShot(ButtonSound.clip);
				gMain.ResumeGame();
				gMain.tutorialPage = 1;
				gMain.oldTutorialPage = 0;
				gMain.ShowIngameMenu(true);
				FlurryAndroid.logEvent("Tutorial_YES");
			}
		}
		else {
			if(GUI.Button(new Rect(guioffsetx+aspectx*420, aspecty*340, aspectx*50, aspecty*30),  "OK", MenuGuiSkin2.customStyles[2])) {
				ButtonSound.PlayOneShot(ButtonSound.clip);
				gMain.ResumeGame();
				// Marks gMain.tutorialPage as acknowledged by copying it into oldTutorialPage. The
				// analytics name uses the page argument, so page 3 logs "Tutorial_OK3".
				gMain.oldTutorialPage = gMain.tutorialPage;
				gMain.ShowIngameMenu(true);
				string okEvent= string.Format("Tutorial_OK{0}",page);
				FlurryAndroid.logEvent(okEvent);
			}
		}
	}
		
	/// <summary>
	/// Shows the current haulage scenario's cargo, start and destination. OK is what starts play:
	/// it enables cargo checking and the timer and resumes the game.
	/// </summary>
	void ShowAssigmentWindow_iphone()
	{
		GUI.BeginGroup(new Rect(guioffsetx+aspectx*240,aspecty*163,aspectx*397,aspecty*207));
		GUI.Label(new Rect(aspectx*0,aspecty*0,aspectx*1024,aspecty*1024),string.Empty ,MenuGuiSkin2.customStyles[0]);
		
		GUI.skin = MainMenuFont10;
		GUIStyle textStyle = GUI.skin.GetStyle("Label");
		textStyle.normal.textColor = new Color32(238, 251, 66, 255);
		textStyle.alignment=TextAnchor.MiddleCenter;
		GUI.Label(new Rect(aspectx*5, aspecty*7, aspectx*397, aspecty*60), "ACTUAL CARGO");
		
		// Reads the active scenario through CurrentHaulageLevel and the level's currentScenario,
		// so both must already point at valid entries when this window is shown.
		LevelDescriptor level = gMain.LevelHaulage[gMain.CurrentHaulageLevel];
		Scenario scenario = level.Scenarios[level.currentScenario];
		
		GUI.skin = GarageMenuFontSkin10;
		textStyle = GUI.skin.GetStyle("Label");
		textStyle.normal.textColor = new Color32(87,240,85,255);
		textStyle.alignment=TextAnchor.MiddleCenter;
		// Builds a sentence of the form "<cargo> cargo from the <start> to the <end>" from the
		// scenario's three text fields.
		string sActualCargo = scenario.sActual_cargo +" cargo from the "+scenario.sActual_cargo_start+" to the "+scenario.sActual_cargo_end;
		GUI.Label(new Rect(aspectx*20, aspecty*60, aspectx*377, aspecty*60), sActualCargo);
		
		GUI.EndGroup();
		
		GUI.skin = GarageMenuFontSkin10;
		if(GUI.Button(new Rect(guioffsetx+aspectx*395, aspecty*330, aspectx*100, aspecty*30),  "OK", MenuGuiSkin2.customStyles[2]))
		{
			ButtonSound.PlayOneShot(ButtonSound.clip);
			string sLevelInfo= string.Format("actual_cargo_level{0}",gMain.CurrentHaulageLevel+1);
			FlurryAndroid.logEvent(sLevelInfo);
			gMain.bEnableCheckCargo=true;
			bShowAssignment=false;
			gMain.ShowIngameMenu(true);
			gMain.bEnableTimer=true;
			gMain.ResumeGame();
			// Only the first haulage level (index 0) chains into the tutorial window after the
			// assignment is confirmed.
			if(gMain.CurrentHaulageLevel==0) bShowTutorialWindow=true;
		}		
	}
	
	/// <summary>
	/// Scrolls the intro lines upward inside the credits frame and fades each line in and out. The
	/// shared field off holds the scroll position across passes.
	/// </summary>
	private void ShowCreditlist_iphone()
	{
		int off_x = -30;
		int off_y = 55;
		
		GUI.BeginGroup(new Rect(off_x+guioffsetx+aspectx*290, off_y+aspecty*163,aspectx*397,aspecty*207));
		GUI.Label(new Rect(aspectx*0,aspecty*0,aspectx*1024,aspecty*1024),string.Empty ,MenuGuiSkin2.customStyles[0]);
		GUI.EndGroup();		
		
		GUI.skin = MainMenuFont10;
		// Scrolling is tied to frame time, so the speed in screen units per second is the same at
		// any frame rate.
		off -= Time.deltaTime*speed;
		
		for(int i=0;i<intro.Length;i++)
		{
			float y = aspecty*190 + (intro.Length*-30) +(i*30+off);	
			// The constant converts degrees to radians, so alpha = sin(pi * y / (190 * aspecty)).
			// At aspecty 1, a line is fully opaque at y = 95 and fades to zero at y = 0 and y =
			// 190.
			float alpha = Mathf.Sin(y/(aspecty*190) *180 *.017453292f);	
			GUIStyle lineStyle = GUI.skin.GetStyle("Label");
			lineStyle.normal.textColor = new Color(1,1,1,alpha);
			// Far above the frame the sine gives non-zero values again, so lines higher than
			// -190*aspecty are forced fully transparent.
			if(y < -(aspecty*190) )
			{
				lineStyle.normal.textColor = new Color(1,1,1,0);
			}
			GUI.Label(new Rect(0,
				off_y+aspecty*163+y,
				Screen.width,30),
				intro[i]);
			// Restores opaque white, because lineStyle is the skin's shared Label style and the
			// fade would otherwise tint later labels.
			lineStyle.normal.textColor = new Color32(255, 255, 255, 255);
		}
		
		// When the block has scrolled past the top of the frame (below -218 at aspecty 1), off is
		// reset to 800 so the credits start again from below.
		if(off < -(off_y+aspecty*163)){
			off = 800;
		}
		
		GUI.skin = MainMenuFont10;
		GUIStyle buttonStyle = GUI.skin.GetStyle("Label");
		
		if(GUI.Button(new Rect(off_x+guioffsetx+aspectx*440, off_y+aspecty*330, aspectx*100, aspecty*50),  "BACK", MenuGuiSkin2.customStyles[2]))
		{
			ButtonSound.PlayOneShot(ButtonSound.clip);
			
			bShowCreditList=false;
		}
	}
}
