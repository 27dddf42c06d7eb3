/*
 * Draws several modal windows with Unity's immediate-mode GUI, scaled by aspectx/aspecty and
 * shifted sideways by guioffsetx: level unlock, buying a required tractor, tutorial pages, the
 * current cargo task, scrolling credits, unlimited fuel and an update notice. Each method is
 * called on every GUI pass, so it redraws its window and handles clicks in the same call; a window
 * closes by clearing its bShow flag or by changing game state. Purchases compare gMain.CoinNum
 * with the price, then either call SpendTapPoints or set a not-enough-coins flag that switches the
 * next pass to a shortfall page. Screen changes use stateManager as a stack indexed by stateIndex,
 * with gMain.GameState set to the top entry and gMain.OldState holding the state being left.
 */
using System.Xml.Serialization;
using System;
using System.Collections.Generic;
using UnityEngine;

public partial class GuiMain : MonoBehaviour
{
	/// <summary>
	/// Shows the unlock offer for level index iCanUnlockLevelNum in two pages chosen by
	/// bNotEnoughCoins: the offer page with UNLOCK and LATER, or the shortfall page with BUY COINS
	/// and LATER. Every button that closes the window also clears bNotEnoughCoins, so the next
	/// opening starts on the offer page again.
	/// </summary>
	private void ShowLevelUnlockWindow_iPad()
	{
		int offsety = (int)(110f*aspecty);
		GUI.BeginGroup(new Rect(guioffsetx+aspectx*290,offsety+aspecty*163,aspectx*397, aspecty*207));
		// The group clips to 397 by 207, so only the top-left part of this 1024-unit label in
		// customStyles[0] shows as the panel background.
		GUI.Label(	new Rect(aspectx*0,aspecty*0,aspectx*1024,aspecty*1024), "", MenuGuiSkin2.customStyles[0]);
		
		GUI.EndGroup();
		
		GUI.skin = GarageMenuFontSkin20;
		GUIStyle myStyle = GUI.skin.GetStyle("Label");
		
		
		GUI.BeginGroup(new Rect(guioffsetx+aspectx*462,offsety+aspecty*172,aspectx*63, aspecty*63));
		// Same clipping trick on a 63 by 63 group: shifting the 1024-unit label by (-418,-72)
		// exposes a different region of the same style's image as the badge behind the level
		// number.
		GUI.Label(	new Rect(aspectx*-418,aspecty*-72,aspectx*1024,aspecty*1024), "", MenuGuiSkin2.customStyles[0]);
				
		GUI.skin = MainMenuFont26;
		myStyle = GUI.skin.GetStyle("Label");
		// GetStyle returns the skin's own style object, so setting color and alignment here also
		// changes later labels drawn with this skin.
		myStyle.normal.textColor = new Color32(255,255,255, 255);		
		myStyle.alignment = TextAnchor.MiddleCenter;
		// The index is zero-based, so index 4 is shown as "5".
		GUI.Label(	new Rect(aspectx*0,aspecty*7,aspectx*63,aspecty*63), Convert.ToString(iCanUnlockLevelNum+1));
		
		GUI.EndGroup();

		GUI.skin = GarageMenuFontSkin20;
		myStyle = GUI.skin.GetStyle("Label");
		if(!bNotEnoughCoins)
		{
			
			GUI.skin = GarageMenuFontSkin20;
			myStyle = GUI.skin.GetStyle("Label");
			myStyle.normal.textColor= new Color32(255,255,255, 255);
			GUI.Label(	new Rect(guioffsetx+aspectx*290,offsety+aspecty*220,aspectx*390, aspecty*140), "You need to reach at least 2 stars on the previous level to unlock the new one for free. Or a quick unlock is aviable for 10.000 coins.");
			GUI.skin = GarageMenuFontSkin20;
			myStyle = GUI.skin.GetStyle("Label");
			if(GUI.Button(new Rect(guioffsetx+aspectx*582,offsety+aspecty*320,aspectx*100,aspecty*50), "UNLOCK",MenuGuiSkin2.customStyles[2]))
			{
				ButtonSound.PlayOneShot(ButtonSound.clip);
				// Nothing is spent when short; the flag makes the next pass draw the shortfall
				// page. Exactly 10000 coins is enough.
				if(gMain.CoinNum<10000)
					bNotEnoughCoins = true;
				else
				{
				
				// After paying, the window closes and the level is unlocked in the array for the
				// active mode; only SKILLFULL and HAULAGE have a level array updated here.
				gMain.SpendTapPoints(10000);	
			
				bShowLevelUnlockMessageWindow=false;
				
				if(gMain.GameMode == (int)GameMain.GameModeNum.SKILLFULL)
				{
					gMain.LevelSkillFull[iCanUnlockLevelNum].SetUnlockState(true);
					// Making the unlocked level the current one lets it be played straight after
					// the window closes.
					gMain.CurrentSkillFullLevel = iCanUnlockLevelNum;
				}

				if(gMain.GameMode == (int)GameMain.GameModeNum.HAULAGE)
				{
					gMain.LevelHaulage[iCanUnlockLevelNum].SetUnlockState(true);
					gMain.CurrentHaulageLevel = iCanUnlockLevelNum;
				}
				bNotEnoughCoins=false;
				}
			}
			
			if(GUI.Button(new Rect(guioffsetx+aspectx*300,offsety+aspecty*320,aspectx*100,aspecty*50), "LATER",MenuGuiSkin2.customStyles[2]))
			{
				ButtonSound.PlayOneShot(ButtonSound.clip);
				bShowLevelUnlockMessageWindow=false;
				bNotEnoughCoins=false;
			}
		}
		else
		{
			GUI.skin = GarageMenuFontSkin20;
			myStyle = GUI.skin.GetStyle("Label");
			myStyle.normal.textColor= new Color32(255,255,255, 255);
			GUI.Label(	new Rect(guioffsetx+aspectx*290,offsety+aspecty*220,aspectx*390, aspecty*140), "Unfortunately you don't have enough coins for a quick unlock process to play this level.");	 	
							
			GUI.skin = GarageMenuFontSkin20;
			myStyle = GUI.skin.GetStyle("Label");
			if(GUI.Button(new Rect(guioffsetx+aspectx*572,offsety+aspecty*320,aspectx*100,aspecty*50), "BUY COINS",MenuGuiSkin2.customStyles[2]))
			{
				ButtonSound.PlayOneShot(ButtonSound.clip);
				// Pushes BUYSTATE: OldState records the current top, the index moves up, the new
				// top is written and made active. The state under it stays on the stack.
				gMain.OldState = stateManager[stateIndex];
				stateIndex++;
				stateManager[stateIndex] = (int)GameMain.GameStates.BUYSTATE;
				gMain.GameState = stateManager[stateIndex];
				bNotEnoughCoins = false;
				bShowLevelUnlockMessageWindow=false;
			}
			
			if(GUI.Button(new Rect(guioffsetx+aspectx*300,offsety+aspecty*320,aspectx*100,aspecty*50), "LATER",MenuGuiSkin2.customStyles[2]))
			{
				ButtonSound.PlayOneShot(ButtonSound.clip);
				bShowLevelUnlockMessageWindow=false;
				bNotEnoughCoins=false;
			}
		}
		
	}
	
	/// <summary>
	/// In HAULAGE mode, names the tractor the current level needs, shows its price and offers to
	/// buy it, with a shortfall page chosen by bNotEnoughCoins. GetLevelNeedTractor is treated as
	/// one-based: a need of 3 gives index 2 into Traktors and buyedTractor, and "Traktor3" in the
	/// analytics event.
	/// </summary>
	private void ShowPlayLevelNewTractor_iPad()
	{
		int offsety = (int)(120f*aspecty);
		
		
		
		// Find runs every GUI pass; if the object is missing the reference is null, and the
		// null check skips the inset.
		GUITexture bgTexture = GameObject.Find ("levelBuyTraktorbg")?.guiTexture;
		
		if(bgTexture)
		{
			// The inset is set again on every pass, so it follows changes in guioffsetx and the
			// aspect factors.
			bgTexture.pixelInset = new Rect(guioffsetx-210*aspectx,-185*aspecty,380*aspectx,190*aspecty);
		}

		if(gMain.GameMode == (int)GameMain.GameModeNum.HAULAGE)
		{
			GUI.BeginGroup(new Rect(guioffsetx+aspectx*66,offsety+aspecty*223,aspectx*215, aspecty*89));
			GUI.Label(	new Rect(aspectx*-15,aspecty*-417,aspectx*1024,aspecty*1024), "", MenuGuiSkin2.customStyles[0]);
			GUI.EndGroup();
			
			GUI.skin = GarageMenuFontSkin20;
			GUIStyle myStyle = GUI.skin.GetStyle("Label");
			myStyle.normal.textColor= new Color32(238,251,66, 255);
			myStyle.alignment = TextAnchor.MiddleCenter;
			GUI.Label(	new Rect(guioffsetx+aspectx*66,offsety+aspecty*190,aspectx*215, aspecty*32), gMain.GameModeNames[(int)GameMain.GameModeNum.HAULAGE]);
			
			
			
			if(!bNotEnoughCoins)
			{
			
			GUI.skin = GarageMenuFontSkin20;
			int availabletractor = gMain.LevelHaulage[gMain.CurrentHaulageLevel].GetLevelNeedTractor()-1;
			// The preview offset moves 20 units per tractor index: index 2 gives MiniCamStartPos -
			// 40.
			MiniCameraOffset = MiniCamStartPos-availabletractor*20;
			string tractorname = gMain.Traktors[availabletractor].sType;
			string priceText;
			
			
			
			myStyle = GUI.skin.GetStyle("Label");
			myStyle.normal.textColor= new Color32(255,255,255, 255);
			GUI.Label(	new Rect(guioffsetx+aspectx*480,offsety+aspecty*90,aspectx*200, aspecty*300), "No fitting vehicle!\n\n You need to buy\n"+tractorname+"\nto play this level!");
			
			// "0,0" groups thousands and pads to at least two digits: 25000 becomes "25,000 coins"
			// with the culture's separator, and 5 becomes "05 coins".
			priceText = String.Format("{0:0,0} coins",gMain.Traktors[availabletractor].iPrice);
			myStyle.normal.textColor= new Color32(87,240,85, 255);
			GUI.Label(	new Rect(guioffsetx+aspectx*480,offsety+aspecty*305,aspectx*200, aspecty*50), priceText);
			
			
			if(GUI.Button(new Rect(guioffsetx+aspectx*532,aspecty*20+offsety+aspecty*315,aspectx*150,aspecty*50), "BUY TRACTOR",MenuGuiSkin2.customStyles[2]))
			{
				ButtonSound.PlayOneShot(ButtonSound.clip);
				
				string traktorName = String.Format("Traktor{0}",availabletractor+1);
				Dictionary<String,String> traktorParams = new Dictionary<String,String>();
				traktorParams.Add("traktor",traktorName);
				FlurryAndroid.logEvent("buytractor_screen_buytractor_click",traktorParams,false);
				
				
				// Only the shortfall page is selected when coins are short; the price of that
				// tractor is the bar, and an equal balance buys it.
				if(gMain.CoinNum < gMain.Traktors[availabletractor].iPrice)
					bNotEnoughCoins = true;
				else
				{
					// The tractor is selected, paid for and marked owned with 1 before the game
					// resumes. The finish windows are cleared so the restarted level opens without
					// them.
					gMain.SelectedCar = availabletractor;
					gMain.SpendTapPoints(gMain.Traktors[availabletractor].iPrice);
					gMain.buyedTractor[availabletractor]=1;
					gMain.levelStart = true;

				
				
					gMain.ResumeGame();
					gMain.SelectedCar = availabletractor;
					gMain.bShowTurnFinishedWindow = false;
					gMain.bLevelFinished = false;
					bShowSuccesWindow = false;
					
					
					if(gMain.GameMode == (int)GameMain.GameModeNum.HAULAGE)
						gMain.RestartLevel();
				
				// Stepping down and back up leaves stateIndex unchanged but replaces the top
				// entry. With entries A, B and the index on B, OldState becomes A and B is
				// overwritten with TURNDATA, so this screen's own state drops off the stack.
				stateIndex--;
				gMain.OldState = stateManager[stateIndex];
				stateIndex++;
				stateManager[stateIndex] = (int)GameMain.GameStates.TURNDATA;
				gMain.GameState = stateManager[stateIndex];
				}
			}
			
			if(GUI.Button(new Rect(guioffsetx+aspectx*332,aspecty*20+offsety+aspecty*315,aspectx*100,aspecty*50), "LATER",MenuGuiSkin2.customStyles[2]))
			{
				ButtonSound.PlayOneShot(ButtonSound.clip);
				// Pops: OldState records this screen's state, the index drops and the entry below
				// becomes active. The old top entry stays in the array above the index.
				gMain.OldState = stateManager[stateIndex];
				stateIndex--;
				gMain.GameState = stateManager[stateIndex];
				
				FlurryAndroid.logEvent("buytractor_screen_later_click",false);
			}
			}
			else
			{
				GUI.skin = GarageMenuFontSkin20;
				
				myStyle = GUI.skin.GetStyle("Label");
				myStyle.normal.textColor= new Color32(255,255,255, 255);
				GUI.Label(	new Rect(guioffsetx+aspectx*480,offsety+aspecty*100,aspectx*200, aspecty*300), "Not enough coins\n\n Oooops! You need\nmore coins\nto buy this traktor!");
				
				if(GUI.Button(new Rect(guioffsetx+aspectx*532,aspecty*20+offsety+aspecty*315,aspectx*100,aspecty*50), "BUY COINS",MenuGuiSkin2.customStyles[2]))
				{
					ButtonSound.PlayOneShot(ButtonSound.clip);
					// Pushes BUYSTATE above this screen's state, and clears the flag so the offer
					// page is shown when this screen is drawn again.
					gMain.OldState = stateManager[stateIndex];
					stateIndex++;
					stateManager[stateIndex] = (int)GameMain.GameStates.BUYSTATE;
					gMain.GameState = stateManager[stateIndex];
					bNotEnoughCoins = false;
				}
			
				if(GUI.Button(new Rect(guioffsetx+aspectx*332,aspecty*20+offsety+aspecty*315,aspectx*100,aspecty*50), "LATER",MenuGuiSkin2.customStyles[2]))
				{
					ButtonSound.PlayOneShot(ButtonSound.clip);
					
					FlurryAndroid.logEvent("buytractor_notenoughtcoin_later",false);
					
					// Pops back to the previous state and clears the flag, the same pop as the
					// LATER button on the offer page.
					gMain.OldState = stateManager[stateIndex];
					stateIndex--;
					gMain.GameState = stateManager[stateIndex];
					bNotEnoughCoins = false;
				}
			}
		}
	}

	/// <summary>
	/// Page 0 asks whether to play the tutorial, and pages 1 to 5 each set their own step text. Any
	/// other page keeps the page-0 question text but gets the OK button, because only page 0 gets
	/// the YES and NO buttons.
	/// </summary>
	public void ShowTutorialWindow_iPad(int page) //TUTORIAL INGAME
	{
		
		string tutorialText = "Are you playing with \"Tractor\" for the first time?";
		
		if(page==1)
			tutorialText = "Welcome to the Farm! Your task is to deliver different cargos in time to important stages. This is the Central of the farm, you'll bring some cargos \"to\" and \"from\" here.\n\nFirst, drive your tractor to the cargo at the front of you.";
		if(page==2)
			tutorialText = "Now connect the cargo. Bring closer your tractor's hook to the connection point of the trailer.";
		if(page==3)
			tutorialText = "Now take the cargo to it's destination.\n\nFind the pulsing green square on the ground when arrived to your target stage, and take the cargo to there.";
		
		if(page==4)
			tutorialText = "Now press the disconnect button on the left to disconnect the cargo. It's easy like this :)\n\nTo check your actual delivery task press the \"?\" on the top left of the screen and see the \"Actual cargo\". It's tell your actual task all the time.";		
					
		if(page==5)
			tutorialText = "Be careful, do not loose elements from the cargo!\nIt could shrink your reward. For the highest reward deliver all the cargoes without losses. If all the elements are lost, you must restart the level.\n\n You can restart the level anytime by pressing the restart button at the top-right of your screen.";
		
		GUI.BeginGroup(new Rect(guioffsetx+aspectx*240,aspecty*163,aspectx*397, aspecty*207));
		GUI.Label(	new Rect(aspectx*0,aspecty*0,aspectx*1024,aspecty*1024), "", MenuGuiSkin2.customStyles[0]);
		
		GUI.skin = MainMenuFont26;
		GUIStyle myStyle = GUI.skin.GetStyle("Label");
		myStyle.normal.textColor= new Color32(87,240,85, 255);
		myStyle.alignment = TextAnchor.MiddleCenter;
		GUI.Label(	new Rect(aspectx*5,aspecty*2,aspectx*397,aspecty*40), "TUTORIAL");
		
		
		GUI.skin = MainMenuFont16;
		myStyle = GUI.skin.GetStyle("Label");
		myStyle.normal.textColor= new Color32(255,255,255, 255);
		myStyle.alignment = TextAnchor.MiddleCenter;
		GUI.Label(	new Rect(aspectx*5,aspecty*10,aspectx*380,aspecty*200), tutorialText);
		
		GUI.EndGroup();
		
		GUI.skin = MainMenuFont26;
			if(page==0)
			{
				// NO hides the help screen. YES sets tutorialPage to 1 and oldTutorialPage to 0,
				// so the two differ. Both resume the game and show the in-game menu.
				if(GUI.Button(new Rect(guioffsetx+aspectx*380,aspecty*330,aspectx*50,aspecty*50), "NO",MenuGuiSkin2.customStyles[2]))
				{
					ButtonSound.PlayOneShot(ButtonSound.clip);
					gMain.ResumeGame();
					gMain.bShowHelpScreen = false;
					gMain.ShowIngameMenu(true);
					FlurryAndroid.logEvent("Tutorial_NO",false);
				}
				
				if(GUI.Button(new Rect(guioffsetx+aspectx*450,aspecty*330,aspectx*50,aspecty*50), "YES",MenuGuiSkin2.customStyles[2]))
				{
					ButtonSound.PlayOneShot(ButtonSound.clip);
					gMain.ResumeGame();
					gMain.tutorialPage=1;
					gMain.oldTutorialPage=0;
					gMain.ShowIngameMenu(true);
					FlurryAndroid.logEvent("Tutorial_YES",false);
				}
			}
			else
			{
				if(GUI.Button(new Rect(guioffsetx+aspectx*410,aspecty*330,aspectx*50,aspecty*50), "OK",MenuGuiSkin2.customStyles[2]))
				{
					ButtonSound.PlayOneShot(ButtonSound.clip);
					gMain.ResumeGame();
					// OK copies tutorialPage into oldTutorialPage so the two match. The event name
					// carries the page, e.g. "Tutorial_OK3" for page 3.
					gMain.oldTutorialPage = gMain.tutorialPage;
					gMain.ShowIngameMenu(true);
					
					string eventName = String.Format("Tutorial_OK{0}",page);
					FlurryAndroid.logEvent(eventName,false);
				}
			}
	}

	/// <summary>
	/// Shows the current haulage task from the current scenario of the current haulage level, for
	/// example "X cargo from the A to the B". CurrentHaulageLevel and currentScenario must both be
	/// valid indexes or the lookup throws.
	/// </summary>
	private void ShowAssigmentWindow_iPad()
	{
		
		GUI.BeginGroup(new Rect(guioffsetx+aspectx*240,aspecty*163,aspectx*397, aspecty*207));
		GUI.Label(	new Rect(aspectx*0,aspecty*0,aspectx*1024,aspecty*1024), "", MenuGuiSkin2.customStyles[0]);
		
		GUI.skin = MainMenuFont26;
		GUIStyle myStyle = GUI.skin.GetStyle("Label");
		myStyle.normal.textColor= new Color32(238,251,66, 255);
		myStyle.alignment = TextAnchor.MiddleCenter;
		GUI.Label(	new Rect(aspectx*5,aspecty*7,aspectx*397,aspecty*60), "ACTUAL CARGO");
		
		LevelDescriptor level = gMain.LevelHaulage[gMain.CurrentHaulageLevel];
		Scenario scenario = level.Scenarios[level.currentScenario];
		
		GUI.skin = GarageMenuFontSkin20;
		myStyle = GUI.skin.GetStyle("Label");
		myStyle.normal.textColor= new Color32(87,240,85, 255);
		myStyle.alignment = TextAnchor.MiddleCenter;
		
		string cargoText = scenario.sActual_cargo+ " cargo from the "+scenario.sActual_cargo_start+" to the "+scenario.sActual_cargo_end;
		GUI.Label(	new Rect(aspectx*20,aspecty*60,aspectx*377,aspecty*100),cargoText);
		

		
		GUI.EndGroup();

		GUI.skin = MainMenuFont26;
			if(GUI.Button(new Rect(guioffsetx+aspectx*395,aspecty*330,aspectx*100,aspecty*50), "OK",MenuGuiSkin2.customStyles[2]))
			{
				ButtonSound.PlayOneShot(ButtonSound.clip);
				
				// The event uses the one-based level number: index 0 logs "actual_cargo_level1".
				string eventName = String.Format("actual_cargo_level{0}",gMain.CurrentHaulageLevel+1);
				FlurryAndroid.logEvent(eventName,false);
				
				
				// OK turns on cargo checking and the timer, hides this window and resumes. On the
				// first haulage level, index 0, it also raises the tutorial window flag.
				gMain.bEnableCheckCargo = true;
				bShowAssignment = false;
				gMain.ShowIngameMenu(true);
				gMain.bEnableTimer=true;
				gMain.ResumeGame();
			if(gMain.CurrentHaulageLevel==0)
				bShowTutorialWindow = true;
			
			}
	}
	/// <summary>
	/// Scrolls the intro lines upward over a panel, fading each line by its position and hiding
	/// lines above the panel. The field off holds the scroll position between passes and wraps back
	/// once the list has passed.
	/// </summary>
	private void ShowCreditlist_iPad()
	{
		int offsetx = (int)(-60f*aspecty);
		
		int offsety = (int)(150f*aspecty);
		
		GUI.BeginGroup(new Rect(offsetx+guioffsetx+aspectx*290,offsety+aspecty*153,aspectx*397, aspecty*207));
		GUI.Label(	new Rect(aspectx*0,aspecty*0,aspectx*1024,aspecty*1024), "", MenuGuiSkin2.customStyles[0]);
		GUI.EndGroup();

		GUI.skin = GarageMenuFontSkin20;
		// Scaling by Time.deltaTime makes the scroll speed per second, not per frame.
		off -= Time.deltaTime*speed;
		
		for (int i=0;i<intro.Length ;i++ )
		{
			float lineY = aspecty*200+intro.Length*-30+(i*30+off);
			// Alpha follows sin over half a turn across a 200*aspecty band: lines fade in from 0
			// at lineY=0, peak at 100*aspecty and fade out at 200*aspecty. Outside that band the
			// sine is negative, and those lines are drawn with alpha below zero.
			float textalpha = Mathf.Sin((lineY/(aspecty*200))*180 * Mathf.Deg2Rad);
			
			GUIStyle myStyle = GUI.skin.GetStyle("Label");
		
			myStyle.normal.textColor = new Color(1,1,1,textalpha);
			

			// Lines more than 210*aspecty above the zero point are drawn fully transparent.
			if(lineY<-(aspecty*210))
				myStyle.normal.textColor = new Color(1,1,1,0);
			
			// Both sides share offsety, so this reduces to lineY < 23*aspecty: lines that would
			// appear above the panel top at offsety+153*aspecty are hidden.
			if(offsety+aspecty*130+lineY<offsety+aspecty*153)
				myStyle.normal.textColor = new Color(1,1,1,0);
				
			GUI.Label(	new Rect(0,offsety+aspecty*130+lineY,Screen.width,30), intro[i]);
			
			// The style belongs to the skin, so the per-line alpha is reset to opaque white before
			// the next line or another label uses it.
			myStyle.normal.textColor= new Color32(255,255,255, 255);
		}
		
		// Wraps the scroll: with aspecty 1 and offsety 150, off below -313 resets to 800 and the
		// list enters again from below.
		if (off<-(offsety+aspecty*163))
			off = 800; 
		
		
		GUI.skin = GarageMenuFontSkin20;
		GUIStyle backStyle = GUI.skin.GetStyle("Label");
		
		
		
		// BACK only clears bShowCreditList; off is kept, so reopening resumes the scroll where it
		// stopped.
		if(GUI.Button(new Rect(offsetx+guioffsetx+aspectx*440,offsety+aspecty*320,aspectx*100,aspecty*50), "BACK",MenuGuiSkin2.customStyles[2]))
		{
			ButtonSound.PlayOneShot(ButtonSound.clip);
			bShowCreditList = false;
		}
	}
		
	/// <summary>
	/// Offers unlimited fuel for 25000 coins in two pages chosen by bFuelNotEnoughCoins: the offer
	/// with BUY and LATER, or a shortfall page with BUY COINS and LATER. Every button that closes
	/// the window clears that flag.
	/// </summary>
	private void ShowNotEnoughtCoinFuel_iPad()
	{
		int offsetx = (int)(-80f*aspecty);
		
		int offsety = (int)(150f*aspecty);
		
		GUI.BeginGroup(new Rect(offsetx+guioffsetx+aspectx*290,offsety+aspecty*163,aspectx*397, aspecty*207));
		GUI.Label(	new Rect(aspectx*0,aspecty*0,aspectx*1024,aspecty*1024), "", MenuGuiSkin2.customStyles[0]);
		GUI.EndGroup();

		GUI.skin = GarageMenuFontSkin20;
		GUIStyle myStyle = GUI.skin.GetStyle("Label");
		
		
		
		

		GUI.skin = GarageMenuFontSkin20;
		myStyle = GUI.skin.GetStyle("Label");
		
		if(!bFuelNotEnoughCoins)
		{
			GUI.skin = GarageMenuFontSkin24;
			myStyle = GUI.skin.GetStyle("Label");
			myStyle.normal.textColor= new Color32(238,251,66, 255);
			GUI.Label(	new Rect(offsetx+guioffsetx+aspectx*290,offsety+aspecty*120,aspectx*390, aspecty*140), "Unlimited Fuel");
			
			GUI.skin = GarageMenuFontSkin20;
			myStyle = GUI.skin.GetStyle("Label");
			myStyle.normal.textColor= new Color32(255,255,255, 255);
			GUI.Label(	new Rect(offsetx+guioffsetx+aspectx*290,offsety+aspecty*200,aspectx*390, aspecty*140), "Would you like to buy unlimited fuel option for\n 25.000 coins?\n No more empty gas tank!");	
			
			
			GUI.skin = GarageMenuFontSkin20;
			myStyle = GUI.skin.GetStyle("Label");
			
			
			
			if(GUI.Button(new Rect(offsetx+guioffsetx+aspectx*602,offsety+aspecty*340,aspectx*100,aspecty*30), "BUY",MenuGuiSkin2.customStyles[2]))
			{
				ButtonSound.PlayOneShot(ButtonSound.clip);
				FlurryAndroid.logEvent("unlimited_fuel_purchase_click",false);
				// The click event is logged before the coin check. Below 25000 only the shortfall
				// page is selected; exactly 25000 buys.
				if(gMain.CoinNum<25000)
					bFuelNotEnoughCoins = true;
				else
				{
				
				// Paying closes the window and sets gMain.bUnlimitedFuel. The purchase event is
				// logged separately from the click event.
				gMain.SpendTapPoints(25000);	
				
				bShowNotEnoughtCoinFuel=false;
				
				
				bFuelNotEnoughCoins=false;
				gMain.bUnlimitedFuel=true;
				
				FlurryAndroid.logEvent("unlimited_fuel_purchased",false);
				
				}
			}
			
			if(GUI.Button(new Rect(offsetx+guioffsetx+aspectx*290,offsety+aspecty*340,aspectx*100,aspecty*30), "LATER",MenuGuiSkin2.customStyles[2]))
			{
				ButtonSound.PlayOneShot(ButtonSound.clip);
				bShowNotEnoughtCoinFuel=false;
				bFuelNotEnoughCoins=false;
			}
		}
		else
		{
			GUI.skin = GarageMenuFontSkin20;
			myStyle = GUI.skin.GetStyle("Label");
			myStyle.normal.textColor= new Color32(255,255,255, 255);
			GUI.Label(	new Rect(offsetx+guioffsetx+aspectx*290,offsety+aspecty*180,aspectx*390, aspecty*140), "Oooops! \n\nYou need more coins to buy the Unlimited Fuel!");	 	
				
			GUI.skin = GarageMenuFontSkin20;
			myStyle = GUI.skin.GetStyle("Label");
			if(GUI.Button(new Rect(offsetx+guioffsetx+aspectx*572,offsety+aspecty*330,aspectx*100,aspecty*30), "BUY COINS",MenuGuiSkin2.customStyles[2]))
			{
				ButtonSound.PlayOneShot(ButtonSound.clip);
				// Pushes BUYSTATE the same way as the other BUY COINS buttons and also closes this
				// window.
				gMain.OldState = stateManager[stateIndex];
				stateIndex++;
				stateManager[stateIndex] = (int)GameMain.GameStates.BUYSTATE;
				gMain.GameState = stateManager[stateIndex];
				bFuelNotEnoughCoins = false;
				bShowNotEnoughtCoinFuel=false;
			}
			
			if(GUI.Button(new Rect(offsetx+guioffsetx+aspectx*315,offsety+aspecty*330,aspectx*100,aspecty*30), "LATER",MenuGuiSkin2.customStyles[2]))
			{
				ButtonSound.PlayOneShot(ButtonSound.clip);
				bFuelNotEnoughCoins = false;
				bShowNotEnoughtCoinFuel=false;
			}
		}
		
		
		

	}
	
	/// <summary>
	/// Shows the tilt-steering notice once. After OK sets gMain.bUpdateScreenShowed, later calls
	/// only clear bShowNewUpdate and return without drawing.
	/// </summary>
	public void ShowUpdateScreen_iPad()
	{
		if(gMain.bUpdateScreenShowed)
		{
			bShowNewUpdate=false;
			return;
		}
		
		int offsetx = (int)(-60f*aspecty);
		
		int offsety = (int)(150f*aspecty);
		
		
		GUI.BeginGroup(new Rect(offsetx+guioffsetx+aspectx*290,offsety+aspecty*163,aspectx*397, aspecty*207));
		GUI.Label(	new Rect(aspectx*0,aspecty*0,aspectx*1024,aspecty*1024), "", MenuGuiSkin2.customStyles[0]);
		
		GUI.skin = GarageMenuFontSkin20;
		GUIStyle myStyle = GUI.skin.GetStyle("Label");
		myStyle.normal.textColor= new Color32(255,255,255, 255);
		GUI.Label(	new Rect(0,0,aspectx*397,aspecty*500), "A game by\nQuaderio Productions Ltd");
		
		
		
		GUI.EndGroup();

		GUI.skin = GarageMenuFontSkin20;
		myStyle = GUI.skin.GetStyle("Label");
		
		
		GUI.skin = GarageMenuFontSkin20;
		myStyle = GUI.skin.GetStyle("Label");
		myStyle.normal.textColor= new Color32(255,255,255, 255);
		GUI.Label(	new Rect(offsetx+guioffsetx+aspectx*290,offsety+aspecty*180,aspectx*390, aspecty*140), "TILT STEERING\nNew steering control at the Options screen!\nTilt steering: Tilt your device to steer. Try it!");	 	
		
		GUI.skin = GarageMenuFontSkin20;
		myStyle = GUI.skin.GetStyle("Label");
		if(GUI.Button(new Rect(offsetx+guioffsetx+aspectx*435,offsety+aspecty*330,aspectx*100,aspecty*50), "OK",MenuGuiSkin2.customStyles[2]))
		{
			ButtonSound.PlayOneShot(ButtonSound.clip);
			// The flag is set on gMain, not on this object, so the early return at the top of this
			// method depends on gMain's value.
			gMain.bUpdateScreenShowed = true;
			bShowNewUpdate=false;
		}
	}
}
