/*
 * Draws immediate-mode Unity GUI windows for the haulage mode: a tractor purchase prompt, tutorial
 * pages, the current cargo task, scrolling credits, an unlimited fuel offer, an update notice and
 * the level success summary. Each position is a design coordinate scaled by aspectx/aspecty and
 * shifted by guioffsetx, and each method draws and reads its button clicks in the same call, so it
 * has to run during a GUI pass. The windows share state through flags on this class and through
 * gMain. Screen changes treat stateManager as a stack whose top is stateIndex; gMain.GameState is
 * set to the new top, and in most transitions gMain.OldState gets the entry being left.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public partial class GuiMain : MonoBehaviour
{
	/// <summary>
	/// Works in two steps chosen by bNotEnoughCoins: first it offers the tractor the level needs,
	/// and if a purchase fails for lack of coins the next draw shows the "not enough coins" step
	/// instead. It does nothing visible outside HAULAGE mode except move the background texture.
	/// </summary>
	void ShowPlayLevelNewTractor_iphone4()
	{
		// Vertical base offset shared by every element below, so the whole prompt moves as one
		// block.
		int yoffset = (int)(100 * aspecty);
		
		
		
		// Moves the background texture only when that object exists and has a guiTexture; DeviceID
		// 5 gets its own horizontal and vertical placement.
		if( GameObject.Find("levelBuyTraktorbg")?.guiTexture)
		{
			if(DeviceID == 5)
			{
				GameObject.Find("levelBuyTraktorbg").guiTexture.pixelInset = new Rect(guioffsetx-320*aspectx,-10*aspecty-160*aspecty, 380 * aspectx,190 * aspecty);
			}
			else
			{
				GameObject.Find("levelBuyTraktorbg").guiTexture.pixelInset = new Rect(guioffsetx-220*aspectx,-200*aspecty, 380 * aspectx,190 * aspecty);
			}
		}
		
	
		if(gMain.GameMode == (int)GameMain.GameModeNum.HAULAGE)
		{
					
			// The group clips to a 215x89 box, and the 1024x1024 label drawn at a negative offset
			// inside it shows only that slice of the customStyles[0] image as the header backdrop.
			GUI.BeginGroup(new Rect(guioffsetx+aspectx*30,yoffset+aspecty*243,aspectx*215,aspecty*89));
			GUI.Label(new Rect(aspectx*(-15),aspecty*(-417),aspectx*1024,aspecty*1024),string.Empty,MenuGuiSkin2.customStyles[0]);
			GUI.EndGroup();
			
			GUI.skin = MainMenuFont18;
			GUIStyle labelStyle = GUI.skin.GetStyle("Label");
			// Changing the shared "Label" style also affects later labels drawn with this skin, so
			// each block below sets its own color and alignment before drawing.
			labelStyle.normal.textColor = new Color32(255,255,0,255);
			labelStyle.alignment = TextAnchor.MiddleCenter;
			GUI.Label(new Rect(guioffsetx+aspectx*30,yoffset+aspecty*210,aspectx*215,aspecty*32), "Delivery");
			if(!bNotEnoughCoins)
			{
				
				GUI.skin = MainMenuFont16;
				labelStyle = GUI.skin.GetStyle("Label");
				labelStyle.alignment = TextAnchor.MiddleCenter;
				// GetLevelNeedTractor returns a one-based number, so 1 is subtracted to index
				// Traktors and buyedTractor.
				int trac = gMain.LevelHaulage[gMain.CurrentHaulageLevel].GetLevelNeedTractor()-1;
				// Moves the preview camera 20 units per tractor index, e.g. index 2 gives
				// MiniCamStartPos - 40.
				MiniCameraOffset = MiniCamStartPos-trac*20;
				string tname =  gMain.Traktors[trac].sType;
				labelStyle.normal.textColor = new Color32(255,255,255,255);
				GUI.Label(new Rect(guioffsetx+aspectx*470,yoffset+aspecty*100,aspectx*200,aspecty*300), "No fitting vehicle!" +
						  "\n\n You need to buy\n" + (tname) + "\nto play this level!");
				
				// The "0,0" format adds group separators, e.g. a price of 25000 shows as "25,000
				// coins" under a culture that uses commas.
				string coinNum = (string.Format("{0:0,0} coins",gMain.Traktors[trac].iPrice));
				
				
				labelStyle.normal.textColor = new Color32(87,240,85,255);
				GUI.Label(new Rect(guioffsetx+aspectx*470,10+yoffset+aspecty*285,aspectx*200,aspecty*50),
						coinNum);
				// The click is logged with the one-based tractor name before the coin check, so
				// attempts are counted even when the player cannot afford it.
				if(GUI.Button(new Rect(guioffsetx+aspectx*522,yoffset+aspecty*355,aspectx*120,aspecty*50), "BUY TRACTOR",MenuGuiSkin2.customStyles[2]))
				{
					ButtonSound.PlayOneShot(ButtonSound.clip);
					string tractorType = string.Format("Traktor{0}",trac+1);
					Dictionary<string,string> dicParams = new Dictionary<string, string>();
					dicParams.Add("traktor",tractorType);
					FlurryAndroid.logEvent("buytractor_screen_buytractor_click",dicParams,false);
					
					// When short of coins, only the flag is set; the window stays open and
					// switches to its "not enough coins" branch on the next draw.
					if(gMain.CoinNum < gMain.Traktors[trac].iPrice )
					{
						bNotEnoughCoins = true;
					}
					else
					{
						
						
						// The purchase spends the price, marks the tractor owned, selects it and
						// restarts the level with the finish and success windows cleared.
						gMain.SelectedCar = trac;
						gMain.SpendTapPoints(gMain.Traktors[trac].iPrice);
						
						gMain.buyedTractor[trac] = 1;
						
						gMain.levelStart = true;
						gMain.ResumeGame();
						
						gMain.SelectedCar = trac;
						
						gMain.bShowTurnFinishedWindow = false;
						gMain.bLevelFinished = false;
						bShowSuccesWindow = false;
						
						if(gMain.GameMode == (int)GameMain.GameModeNum.HAULAGE)	gMain.RestartLevel();
	
					// Steps down one entry so OldState records the screen beneath this prompt,
					// then steps back up and overwrites the top entry with TURNDATA, so the stack
					// depth stays the same.
					stateIndex--;
					gMain.OldState = stateManager[stateIndex];
					stateIndex++;
					stateManager[stateIndex] = (int)GameMain.GameStates.TURNDATA;
					gMain.GameState = stateManager[stateIndex]; 	
						
						
					}
							
				}
				
				// Pops the prompt: OldState takes the current top, and GameState becomes the entry
				// below it.
				if(GUI.Button(new Rect(guioffsetx+aspectx*332,yoffset+aspecty*355,aspectx*100,aspecty*50), "LATER",MenuGuiSkin2.customStyles[2])) 
				{
					ButtonSound.PlayOneShot(ButtonSound.clip);
	
					gMain.OldState = stateManager[stateIndex];
					stateIndex--;
					gMain.GameState = stateManager[stateIndex]; 						
					
					FlurryAndroid.logEvent("buytractor_screen_later_click",false);
					
				}
				
			}
			else
			{
				
				// Second step, reached only after a failed purchase; it offers buying coins or
				// leaving.
				GUI.skin = MainMenuFont16;
				labelStyle = GUI.skin.GetStyle("Label");
				labelStyle.alignment = TextAnchor.MiddleCenter;
				labelStyle.normal.textColor = new Color32(255,255,255,255);
				GUI.Label(new Rect(guioffsetx+aspectx*470,yoffset+aspecty*100,aspectx*200,aspecty*300), "Not enough coins" +
						  "\n\n Oooops! You need"+
						  "\nmore coins" +
						  "\nto buy this traktor!");
				
				// Pushes BUYSTATE over the current screen and clears bNotEnoughCoins, so the
				// tractor offer shows again after returning.
				if(GUI.Button(new Rect(guioffsetx+aspectx*532,yoffset+aspecty*355,aspectx*100,aspecty*30), "BUY COINS",MenuGuiSkin2.customStyles[2]))
				{
					ButtonSound.PlayOneShot(ButtonSound.clip);
					
					gMain.OldState = stateManager[stateIndex];
					
	
					stateIndex++;
					stateManager[stateIndex] = (int)GameMain.GameStates.BUYSTATE;
					gMain.GameState = stateManager[stateIndex]; 					
					
					bNotEnoughCoins = false;
				}
				
				// Pops back to the previous screen and clears the flag, so the next time this
				// prompt opens it starts from the offer step.
				if(GUI.Button(new Rect(guioffsetx+aspectx*332,yoffset+aspecty*355,aspectx*100,aspecty*30), "LATER",MenuGuiSkin2.customStyles[2])) 
				{
					ButtonSound.PlayOneShot(ButtonSound.clip);
					FlurryAndroid.logEvent("buytractor_notenoughtcoin_later",false);
					gMain.OldState = stateManager[stateIndex];
					stateIndex--;
					gMain.GameState = stateManager[stateIndex]; 						
					
					bNotEnoughCoins = false;
				}
				
			}
		}
	}
	
	/// <summary>
	/// Page 0 asks whether to start the tutorial; pages 1 to 5 show their instruction text. Any
	/// other page number keeps the page-0 question text but shows the OK button.
	/// </summary>
	public void ShowTutorialWindow_iphone4(int page)
	{
		string tutorialText="Are you playing with \"Tractor\" for the first time?";
		if(page == 1)
			tutorialText = "Welcome to the Farm! Your task is to deliver different cargos in time to important stages. This is the Central of the farm, you'll bring some cargos \"to\" and \"from\" here.\n\nFirst, drive your tractor to the cargo at the front of you.";
		if(page == 2)
			tutorialText = "Now connect the cargo. Bring closer your tractor's hook to the connection point of the trailer.";
		if(page == 3)
			tutorialText = "Now take the cargo to it's destination.\n\nFind the pulsing green square on the ground when arrived to your target stage, and take the cargo to there.";
		if(page == 4)
			tutorialText = "Now press the disconnect button on the left to disconnect the cargo. It's easy like this :)\n\nTo check your actual delivery task press the \"?\" on the top left of the screen and see the \"Actual cargo\". It's tell your actual task all the time.";
		if(page == 5)
			tutorialText = "Be careful, do not loose elements from the cargo!\nIt could shrink your reward. For the highest reward deliver all the cargoes without losses. If all the elements are lost, you must restart the level.\n\n You can restart the level anytime by pressing the restart button at the top-right of your screen.";

		
		
		
		
		// All text below is placed relative to this 397x307 group, which clips anything outside
		// it.
		GUI.BeginGroup(new Rect(guioffsetx+aspectx*240,aspecty*163,aspectx*397,aspecty*307));
		GUI.skin = HelpWindow;
		GUIStyle labelStyle = GUI.skin.GetStyle("Label");		
		GUI.Label(new Rect(aspectx*0,aspecty*0,aspectx*397,aspecty*307),string.Empty,labelStyle);
	
		GUI.skin = GarageMenuFontSkin20;
		labelStyle = GUI.skin.GetStyle("Label");	
		labelStyle.normal.textColor = new Color32(87,240,85,255);
		labelStyle.alignment = TextAnchor.MiddleCenter;
		GUI.Label(new Rect(aspectx*5,aspecty*2,aspectx*397,aspecty*40), "TUTORIAL");
		
		GUI.skin = MainMenuFont16;
		labelStyle = GUI.skin.GetStyle("Label");	
		labelStyle.normal.textColor = new Color32(255,255,255,255);
		labelStyle.alignment = TextAnchor.MiddleCenter;
		GUI.Label(new Rect(aspectx*5,aspecty*10,aspectx*380,aspecty*290), tutorialText);
						
		GUI.EndGroup();		
		
		
		
		GUI.skin = GarageMenuFontSkin20;	
		
		
		// On page 0, NO closes the help screen without changing tutorialPage, while YES sets
		// tutorialPage to 1 and oldTutorialPage to 0 so that page 1 is pending.
		if(page == 0)
		{
			
			
			if(GUI.Button(new Rect(guioffsetx+aspectx*340,aspecty*420,aspectx*100,aspecty*50), "NO",MenuGuiSkin2.customStyles[2])) 
			{
				ButtonSound.PlayOneShot(ButtonSound.clip);
				gMain.ResumeGame();
				gMain.bShowHelpScreen = false;
				gMain.ShowIngameMenu(true);
				FlurryAndroid.logEvent("Tutorial_NO",false);
			}
			
			if(GUI.Button(new Rect(guioffsetx+aspectx*450,aspecty*420,aspectx*100,aspecty*50), "YES",MenuGuiSkin2.customStyles[2])) 
			{
				ButtonSound.PlayOneShot(ButtonSound.clip);
				gMain.ResumeGame();
				
				gMain.tutorialPage = 1;
				gMain.oldTutorialPage = 0; 
				
				gMain.ShowIngameMenu(true);
				FlurryAndroid.logEvent("Tutorial_YES",false);
				
			}
			
		}
		else
		{
			// OK copies tutorialPage into oldTutorialPage, so the two fields match once the player
			// acknowledges a page; the event name carries the page number, e.g. "Tutorial_OK3".
			if(GUI.Button(new Rect(guioffsetx+aspectx*390,aspecty*420,aspectx*100,aspecty*50), "OK",MenuGuiSkin2.customStyles[2])) 
			{
				ButtonSound.PlayOneShot(ButtonSound.clip);
				gMain.ResumeGame();
				gMain.oldTutorialPage = gMain.tutorialPage;
				gMain.ShowIngameMenu(true);
				
				string tutorialpagelog = string.Format("Tutorial_OK{0}",page);
				FlurryAndroid.logEvent(tutorialpagelog,false);
				
			}
			
		}		
		
	}
	
	/// <summary>
	/// Shows the cargo, start and destination of the current scenario of the current haulage level,
	/// and on OK starts timed play.
	/// </summary>
	void ShowAssigmentWindow_iphone4()
	{

		GUI.BeginGroup(new Rect(guioffsetx+aspectx*240,aspecty*163,aspectx*397,aspecty*207));
		GUI.Label(new Rect(aspectx*0,aspecty*0,aspectx*1024,aspecty*1024),string.Empty,MenuGuiSkin2.customStyles[0]);
	
		GUI.skin = GarageMenuFontSkin20;
		GUIStyle labelStyle = GUI.skin.GetStyle("Label");	
		labelStyle.normal.textColor = new Color32(238,251,66,255);
		labelStyle.alignment = TextAnchor.MiddleCenter;
		GUI.Label(new Rect(aspectx*5,aspecty*7,aspectx*397,aspecty*60), "ACTUAL CARGO");
		
		LevelDescriptor act_leveldescriptor = gMain.LevelHaulage[gMain.CurrentHaulageLevel];
		// Both indices are used without range checks, so currentScenario must point at an existing
		// entry of Scenarios.
		Scenario act_scenario = act_leveldescriptor.Scenarios[act_leveldescriptor.currentScenario];
		
		GUI.skin = MainMenuFont18;
		labelStyle = GUI.skin.GetStyle("Label");	
		labelStyle.normal.textColor = new Color32(87,240,85,255);
		labelStyle.alignment = TextAnchor.MiddleCenter;
		// Builds a sentence such as "<cargo> cargo from the <start> to the <end>" from the three
		// scenario fields.
		string assignment = act_scenario.sActual_cargo + " cargo from the " + act_scenario.sActual_cargo_start+ " to the " + act_scenario.sActual_cargo_end;
		
		GUI.Label(new Rect(aspectx*20,aspecty*60,aspectx*377,aspecty*100), assignment);		
		
		GUI.EndGroup();	

			
		GUI.skin = GarageMenuFontSkin20;
		if(GUI.Button(new Rect(guioffsetx+aspectx*395,aspecty*320,aspectx*100,aspecty*50), "OK",MenuGuiSkin2.customStyles[2])) 
		{
			ButtonSound.PlayOneShot(ButtonSound.clip);
			
			string logName = string.Format("actual_cargo_level{0}",gMain.CurrentHaulageLevel+1);
			FlurryAndroid.logEvent(logName,false);			
			
			// Cargo checking and the timer are turned on only here, after the player has read the
			// task.
			gMain.bEnableCheckCargo = true;
			bShowAssignment = false;
			gMain.ShowIngameMenu(true);
			gMain.bEnableTimer = true;
			gMain.ResumeGame();
			
			// Only the first level (index 0) opens the tutorial window after the task has been
			// read.
			if(gMain.CurrentHaulageLevel == 0)
			{
				bShowTutorialWindow = true;
			}
		}
		
	}
	
	/// <summary>
	/// Scrolls the intro lines upward over time and fades each line in and out by its height, with
	/// a BACK button that closes the list.
	/// </summary>
	void ShowCreditlist_iphone4()
	{
		int cred_posx =(int) ( -60 * aspectx);
		int cred_posy = (int) ( 130 * aspecty);
		GUI.BeginGroup(new Rect(cred_posx+guioffsetx+aspectx*290,cred_posy+aspecty*163,aspectx*397,aspecty*207));
		GUI.Label(new Rect(aspectx*0,aspecty*0,aspectx*1024,aspecty*1024),string.Empty,MenuGuiSkin2.customStyles[0]);
		GUI.EndGroup();
	
		GUI.skin = GarageMenuFontSkin20;
		
		//BEGIN
		off -= Time.deltaTime * speed;
		for(int i=0; i<intro.Length; ++i)
        {
			
			// Line i sits 30 units below line i-1, and the whole block starts intro.Length*30
			// units above aspecty*190, plus the current scroll offset.
			float oy = aspecty*190 + intro.Length * -30 + i * 30 + off;
			
			// 180*PI/180 is PI, so alpha is sin(PI*oy/h) with h = aspecty*190: a line is fully
			// opaque at oy = h/2, e.g. 95 when aspecty is 1, and fades to zero at oy = 0 and oy =
			// h.
			float sinA = Mathf.Sin(oy  / (aspecty*190) * 180*Mathf.PI/180);
			GUIStyle lineStyle = GUI.skin.GetStyle("Label");		
			lineStyle.normal.textColor = new Color( 1.0f, 1.0f, 1.0f, sinA );
			// Lines scrolled more than h above the origin are forced fully transparent.
			if(oy < -(aspecty*190)) lineStyle.normal.textColor = new Color( 1.0f, 1.0f, 1.0f,0 );
            GUI.Label(new Rect(0, cred_posy+aspecty*163 + oy, Screen.width, 30), intro[i]);
			// The color is reset to opaque white because the "Label" style is shared with every
			// other label using this skin.
			lineStyle.normal.textColor = new Color32(255,255,255,255);
        }
		//END
		if(off < -(cred_posy+aspecty*163)) off = 800;
		GUI.skin = GarageMenuFontSkin20;
		GUIStyle labelStyle = GUI.skin.GetStyle("Label");				
		if(GUI.Button(new Rect(cred_posx+guioffsetx+aspectx*440,cred_posy+aspecty*330,aspectx*100,aspecty*50), "BACK",MenuGuiSkin2.customStyles[2])) 
		{
			ButtonSound.PlayOneShot(ButtonSound.clip);
			bShowCreditList = false;
			
		}
	}
		
	/// <summary>
	/// Has two steps chosen by bFuelNotEnoughCoins: an offer of unlimited fuel for 25000 coins,
	/// then, after a failed purchase, a prompt to buy coins.
	/// </summary>
	void ShowNotEnoughtCoinFuel_iphone4()
	{
		int cred_posx =(int) ( -50 * aspectx);
		int cred_posy = (int) ( 130 * aspecty);
		GUI.BeginGroup(new Rect(cred_posx+guioffsetx+aspectx*290,cred_posy+aspecty*163,aspectx*397,aspecty*207));
		GUI.Label(new Rect(aspectx*0,aspecty*0,aspectx*1024,aspecty*1024),string.Empty,MenuGuiSkin2.customStyles[0]);
		GUI.skin = GarageMenuFontSkin20;
		GUIStyle labelStyle = GUI.skin.GetStyle("Label");
		labelStyle.normal.textColor = new Color32(255,255,255,255);
		GUI.Label(new Rect(0,0,aspectx*397,aspecty*500), "A game by\nQuaderio Productions Ltd");
		GUI.EndGroup();
		
		GUI.skin = GarageMenuFontSkin20;
		labelStyle = GUI.skin.GetStyle("Label");
		if(!bFuelNotEnoughCoins)
		{
			GUI.skin = GarageMenuFontSkin20;
			labelStyle = GUI.skin.GetStyle("Label");
			labelStyle.normal.textColor = new Color32(238,251,66,255);
			GUI.Label(new Rect(cred_posx+guioffsetx+aspectx*290,cred_posy+aspecty*120,aspectx*390,aspecty*140), "Unlimited Fuel");
			
			GUI.skin = MainMenuFont18;
			labelStyle = GUI.skin.GetStyle("Label");
			labelStyle.normal.textColor = new Color32(255,255,255,255);
			GUI.Label(new Rect(cred_posx+guioffsetx+aspectx*290,cred_posy+aspecty*200,aspectx*390,aspecty*140), "Would you like to buy unlimited fuel option for\n 25.000 coins?\n No more empty gas tank!");
			
			GUI.skin = GarageMenuFontSkin20;
			labelStyle = GUI.skin.GetStyle("Label");
			if(GUI.Button(new Rect(cred_posx+guioffsetx+aspectx*602,cred_posy+aspecty*320,aspectx*100,aspecty*50), "BUY",MenuGuiSkin2.customStyles[2])) 
			{
				ButtonSound.PlayOneShot(ButtonSound.clip);
				FlurryAndroid.logEvent("unlimited_fuel_purchase_click",false);
				
				// The 25000 price is written here and again in the offer text, so both places must
				// change together.
				if (gMain.CoinNum < 25000)
				{
					bFuelNotEnoughCoins = true; 
				}
				else
				{	
					// A successful purchase closes the window, clears the failure flag and sets
					// gMain.bUnlimitedFuel.
					gMain.SpendTapPoints(25000);
					
					bShowNotEnoughtCoinFuel = false;
					bFuelNotEnoughCoins = false;
					
					gMain.bUnlimitedFuel = true;
					FlurryAndroid.logEvent("unlimited_fuel_purchased",false);
										
				}
			}
			if(GUI.Button(new Rect(cred_posx+guioffsetx+aspectx*290,cred_posy+aspecty*320,aspectx*100,aspecty*50), "LATER",MenuGuiSkin2.customStyles[2])) 
			{
				ButtonSound.PlayOneShot(ButtonSound.clip);
				bShowNotEnoughtCoinFuel = false;
				bFuelNotEnoughCoins = false;
			}						
		}
		else
		{
			GUI.skin = MainMenuFont18;
			labelStyle = GUI.skin.GetStyle("Label");
			labelStyle.normal.textColor = new Color32(255,255,255,255);
			GUI.Label(new Rect(cred_posx+guioffsetx+aspectx*290,cred_posy+aspecty*180,aspectx*390,aspecty*140), "Oooops! \n\nYou need more coins to buy the Unlimited Fuel!");
			
			GUI.skin = GarageMenuFontSkin20;
			labelStyle = GUI.skin.GetStyle("Label");
			if(GUI.Button(new Rect(cred_posx+guioffsetx+aspectx*562,cred_posy+aspecty*320,aspectx*120,aspecty*50), "BUY COINS",MenuGuiSkin2.customStyles[2])) 
			{
				ButtonSound.PlayOneShot(ButtonSound.clip);
				
				// Pushes BUYSTATE and closes this window with both flags cleared, so it opens at
				// the offer step next time.
				gMain.OldState = stateManager[stateIndex];
				
				stateIndex++;
				stateManager[stateIndex] = (int)GameMain.GameStates.BUYSTATE;
				gMain.GameState = stateManager[stateIndex]; 
				
				bFuelNotEnoughCoins = false;
				bShowNotEnoughtCoinFuel = false;
			}
			if(GUI.Button(new Rect(cred_posx+guioffsetx+aspectx*300,cred_posy+aspecty*320,aspectx*100,aspecty*50), "LATER",MenuGuiSkin2.customStyles[2])) 
			{
				ButtonSound.PlayOneShot(ButtonSound.clip);
				bFuelNotEnoughCoins = false;
				bShowNotEnoughtCoinFuel = false;
			}			
			
		}
		
		
	}
	
	/// <summary>
	/// Shows the tilt steering notice at most once: after OK sets gMain.bUpdateScreenShowed, every
	/// later call just clears bShowNewUpdate and returns.
	/// </summary>
	public void ShowUpdateScreen_iphone4()
	{
		if(gMain.bUpdateScreenShowed == true)
		{
			bShowNewUpdate = false;
			return;
		}
		
		int cred_posx =(int) ( -50 * aspectx);
		int cred_posy = (int) ( 130 * aspecty);
		GUI.BeginGroup(new Rect(cred_posx+guioffsetx+aspectx*290,cred_posy+aspecty*163,aspectx*397,aspecty*207));
		GUI.Label(new Rect(aspectx*0,aspecty*0,aspectx*1024,aspecty*1024),string.Empty,MenuGuiSkin2.customStyles[0]);
		GUI.skin = GarageMenuFontSkin20;
		GUIStyle labelStyle = GUI.skin.GetStyle("Label");
		labelStyle.normal.textColor = new Color32(255,255,255,255);
		GUI.Label(new Rect(0,0,aspectx*397,aspecty*500), "A game by\nQuaderio Productions Ltd");
		GUI.EndGroup();
		
		GUI.skin = MainMenuFont18;
		labelStyle = GUI.skin.GetStyle("Label");
		GUI.skin = MainMenuFont18;
		labelStyle = GUI.skin.GetStyle("Label");
		labelStyle.normal.textColor = new Color32(255,255,255,255);
		GUI.Label(new Rect(cred_posx+guioffsetx+aspectx*290,cred_posy+aspecty*160,aspectx*390,aspecty*180), "TILT STEERING\nNew steering control at the Options screen!\nTilt steering: Tilt your device to steer. Try it!");
		GUI.skin = GarageMenuFontSkin20;
		labelStyle = GUI.skin.GetStyle("Label");
		if(GUI.Button(new Rect(cred_posx+guioffsetx+aspectx*435,cred_posy+aspecty*330,aspectx*100,aspecty*50), "OK",MenuGuiSkin2.customStyles[2])) 
		{
			ButtonSound.PlayOneShot(ButtonSound.clip);
			bShowNewUpdate = false;
			gMain.bUpdateScreenShowed = true;
		}
	}
		
		
	/// <summary>
	/// Computes the level reward and star count each time it is drawn, and applies them only when
	/// OK is pressed.
	/// </summary>
	public void ShowSuccesWindow_iphone4()
	{
		
		string nowTime = string.Empty;
		int iNowTime = 0;
		
		//REWARD PART
		int MAXCARGO = gMain.LevelHaulage[gMain.CurrentHaulageLevel].MaxCargoInLevel;
		int LOSTCARGO = gMain.LevelHaulage[gMain.CurrentHaulageLevel].LostCargoInLevel;
		// Undamaged cargos earn reward_fully_coins each and damaged ones earn reward_coins each;
		// e.g. 5 max, 1 lost, 100 and 40 give 400 + 40, and two stars add 500, for 940 overall.
		int coinReward = (MAXCARGO-LOSTCARGO) * gMain.LevelHaulage[gMain.CurrentHaulageLevel].reward_fully_coins;
		int coinRewardParCargo = LOSTCARGO * gMain.LevelHaulage[gMain.CurrentHaulageLevel].reward_coins;
		
		
		int iStarCoinReward = 0; 
		int iStarNum = 0;
		// Reward type 0 rates stars by remaining time; any other type rates them by the number of
		// undamaged cargos.
		if(gMain.LevelHaulage[gMain.CurrentHaulageLevel].actRevardType == 0)
		{
			// Remaining seconds are rounded up and split into h:m:s, e.g. 125.3 becomes 126 and
			// "00:02:06"; hours wrap at 24.
			int totalSeconds = Mathf.CeilToInt((float)gMain.restSeconds); 
			int seconds = totalSeconds % 60; 
			int minutes = (totalSeconds / 60) % 60; 
			int hours = (totalSeconds / 3600) % 24; 

			iNowTime = totalSeconds;
			nowTime = string.Format("{0:00}:{1:00}:{2:00}",hours,minutes,seconds);
			// Parsing the formatted string gives a DateTime with that time of day on the current
			// date, which GetRewardStarsNumInTime compares.
			DateTime currentTime = System.DateTime.Parse(nowTime);

			
			iStarNum = gMain.LevelHaulage[gMain.CurrentHaulageLevel].GetRewardStarsNumInTime(currentTime);
		}
		else
		{
			iStarNum = gMain.LevelHaulage[gMain.CurrentHaulageLevel].GetRewardStarsNumInCar(MAXCARGO-LOSTCARGO);
		}
		
		// Star bonus is 1000, 500 or 200 coins for 3, 2 or 1 stars; any other count adds nothing.
		if(iStarNum == 3) iStarCoinReward = 1000; 
		if(iStarNum == 2) iStarCoinReward = 500; 
		if(iStarNum == 1) iStarCoinReward = 200; 
				
		GUI.BeginGroup(new Rect(guioffsetx+aspectx*240,aspecty*163,aspectx*397,aspecty*207));
		GUI.Label(new Rect(aspectx*0,aspecty*0,aspectx*1024,aspecty*1024),string.Empty,MenuGuiSkin2.customStyles[0]);
	
		GUI.skin = GarageMenuFontSkin20;
		GUIStyle labelStyle = GUI.skin.GetStyle("Label");	
		labelStyle.normal.textColor = new Color32(238,251,66,255);
		labelStyle.alignment = TextAnchor.MiddleCenter;
		GUI.Label(new Rect(aspectx*0,aspecty*7,aspectx*397,aspecty*60), "Succesfully finished");
		
		GUI.skin = MainMenuFont16;
		labelStyle = GUI.skin.GetStyle("Label");	
		labelStyle.normal.textColor = new Color32(255,255,255,255);
		
		labelStyle.alignment = TextAnchor.MiddleCenter;
		
		// The tab characters separate the count from the coin amount within one label line.
		string fully = string.Format("{0}/{1} cargo fully delivered\t\t{2} coins",MAXCARGO-LOSTCARGO,MAXCARGO,coinReward);
		string barely = string.Format("{0}/{1} cargo barely delivered\t\t{2} coins",LOSTCARGO,MAXCARGO,coinRewardParCargo);
		
		
		
		
		GUI.Label(new Rect(aspectx*-10,aspecty*40,aspectx*420,aspecty*60), fully);		
		GUI.Label(new Rect(aspectx*-10,aspecty*60,aspectx*420,aspecty*60), barely);			

		
		GUI.skin = GarageMenuFontSkin20;
		labelStyle = GUI.skin.GetStyle("Label");	
		
		

		
		
		

		
		labelStyle.normal.textColor = new Color32(87,240,85,255);
		string overall = string.Format("Overall reward: {0} coins",coinReward+coinRewardParCargo+iStarCoinReward);
		GUI.Label(new Rect(aspectx*10,aspecty*90,aspectx*377,aspecty*60), overall);
		
		GUI.EndGroup();		
		
		// Each star is a 30x29 slice of the customStyles[0] image, chosen by the -629/-479 label
		// offset inside a clipping group; star positions are centered for 3, 2 or 1 stars.
		if(iStarNum == 3)
		{
			GUI.BeginGroup(new Rect(guioffsetx+aspectx*390,aspecty*300,aspectx*30,aspecty*29));
			GUI.Label(new Rect(aspectx*(-629),aspecty*(-479),aspectx*1024,aspecty*1024),string.Empty,MenuGuiSkin2.customStyles[0]);
			GUI.EndGroup();		
			
			GUI.BeginGroup(new Rect(guioffsetx+aspectx*420,aspecty*300,aspectx*30,aspecty*29));
			GUI.Label(new Rect(aspectx*(-629),aspecty*(-479),aspectx*1024,aspecty*1024),string.Empty,MenuGuiSkin2.customStyles[0]);
			GUI.EndGroup();		
			
			GUI.BeginGroup(new Rect(guioffsetx+aspectx*450,aspecty*300,aspectx*30,aspecty*29));
			GUI.Label(new Rect(aspectx*(-629),aspecty*(-479),aspectx*1024,aspecty*1024),string.Empty,MenuGuiSkin2.customStyles[0]);
			GUI.EndGroup();		
		}
		if(iStarNum == 2)
		{
			GUI.BeginGroup(new Rect(guioffsetx+aspectx*405,aspecty*300,aspectx*30,aspecty*29));
			GUI.Label(new Rect(aspectx*(-629),aspecty*(-479),aspectx*1024,aspecty*1024),string.Empty,MenuGuiSkin2.customStyles[0]);
			GUI.EndGroup();		
						
			GUI.BeginGroup(new Rect(guioffsetx+aspectx*435,aspecty*300,aspectx*30,aspecty*29));
			GUI.Label(new Rect(aspectx*(-629),aspecty*(-479),aspectx*1024,aspecty*1024),string.Empty,MenuGuiSkin2.customStyles[0]);
			GUI.EndGroup();		
			
			
		}
		if(iStarNum == 1)
		{
			GUI.BeginGroup(new Rect(guioffsetx+aspectx*420,aspecty*300,aspectx*30,aspecty*29));
			GUI.Label(new Rect(aspectx*(-629),aspecty*(-479),aspectx*1024,aspecty*1024),string.Empty,MenuGuiSkin2.customStyles[0]);
			GUI.EndGroup();		
		}
		
		 
		GUI.skin = GarageMenuFontSkin20;
		// OK logs the result, submits the rounded remaining seconds as the high score, pays the
		// same total shown above, stores the stars, resumes and restarts, then pops the state
		// stack.
		if(GUI.Button(new Rect(guioffsetx+aspectx*385,aspecty*340,aspectx*100,aspecty*30), "OK",MenuGuiSkin2.customStyles[2])) 
		{
			ButtonSound.PlayOneShot(ButtonSound.clip);
			bShowSuccesWindow = false;
			
			//STAT COLLECTOR PART
			string logName = string.Format("delivery_level{0}_finished",gMain.CurrentHaulageLevel+1);
			Dictionary<string,string> dicParams = new Dictionary<string, string>();
			dicParams.Add("starNum",iStarNum.ToString());
			dicParams.Add("time",nowTime);
			FlurryAndroid.logEvent(logName,dicParams,false);
			
			//HI-SCORE PART
			int totalSeconds = Mathf.CeilToInt((float)gMain.restSeconds); 
			iNowTime = totalSeconds;
			gMain.SubmitHiScore(gMain.CurrentHaulageLevel,iNowTime);
			

			
			
			//CoinReward
			gMain.AwardTapPoints(coinReward+coinRewardParCargo+iStarCoinReward);
			
			//STAR PART
			gMain.LevelHaulage[gMain.CurrentHaulageLevel].SetStarNum(iStarNum);
			
			//UNLOCK NEXT LEVEL
			if(gMain.CurrentHaulageLevel<14 && iStarNum >= 2)
			{
				// The next level is unlocked only with at least two stars, and only while the
				// current index is below 14, so the index written is at most 14.
				gMain.LevelHaulage[gMain.CurrentHaulageLevel+1].SetUnlockState(true);
			}
			
			gMain.ResumeGame();
			gMain.Restart();
			
			//REDIRECTOR PART
			gMain.OldState = stateManager[stateIndex];
			stateIndex--;
			gMain.GameState = stateManager[stateIndex];
			// Clearing bPlayedSuccesAudio and stopping both sounds lets the success audio play
			// again the next time a level is finished.
			bPlayedSuccesAudio = false;
			LevelOverSound.Stop();
			LevelOverCoin.Stop();
			
			//PLAYHAVEN
			bShowPlayhaven = false;
			DropPLayhavenSuccesPlacement();

			
		}
	}	
	
}
