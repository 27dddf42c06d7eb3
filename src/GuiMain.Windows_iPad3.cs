/*
 * Draws the iPad3-layout popup windows of GuiMain with Unity's immediate-mode GUI: purchase
 * prompts, tutorial pages, cargo status, scrolling credits and short notices. Each method redraws
 * its window from scratch on every call and acts only on the call in which GUI.Button reports a
 * click. State that must last between calls lives in fields such as bNotEnoughCoins,
 * bFuelNotEnoughCoins and the bShow flags, which pick the branch or window drawn next, and in
 * gMain, whose coins, flags and GameState the buttons change. Screen changes go through the
 * stateManager array with stateIndex as its top: BUY COINS pushes BUYSTATE, and LATER pops back to
 * the entry below.
 */
using System.Collections.Generic;
using UnityEngine;

public partial class GuiMain : MonoBehaviour
{
	/// <summary>
	/// Draws the prompt for a haulage level that needs a tractor; outside HAULAGE mode only the
	/// background inset is updated. bNotEnoughCoins chooses between the offer (price with BUY
	/// TRACTOR/LATER) and the shortfall view (BUY COINS/LATER), and a failed purchase sets it so
	/// the next call shows the second view.
	/// </summary>
	private void ShowPlayLevelNewTractor_iPad3()
	{
        // ypos is an unscaled pixel offset added after the aspect scaling, so it moves the window
        // by the same number of pixels at any resolution.
        int ypos = 300;

        // GameObject.Find returns null when no object has that name; the ?. and Unity's bool test
        // on the next line then skip the resize instead of throwing.
        GUITexture bg = GameObject.Find("levelBuyTraktorbg")?.guiTexture;
		if (bg)
		{
			// Rewritten on every call, scaled by aspectx/aspecty and shifted by guioffsetx, so it
			// follows any change in those values on the next pass.
			bg.pixelInset = new Rect(guioffsetx-210*aspectx, -130*aspecty, 380*aspectx, 190*aspecty);	
		}

        if (gMain.GameMode==(int)GameMain.GameModeNum.HAULAGE)
        {

            GUI.BeginGroup(new Rect(guioffsetx+aspectx* 66, ypos + aspecty * 223, aspectx * 215, aspecty * 89));
            // The group clips its children, so this empty label shows only the 215x89 slice of the
            // 1024x1024 background that starts at (15, 417) in scaled units.
            GUI.Label(new Rect(aspectx * -15, aspecty * -417, aspectx * 1024, aspecty * 1024), string.Empty, MenuGuiSkin2.customStyles[0]);
            GUI.EndGroup();

            // GetStyle returns the skin's own Label style, so setting colour and alignment here
            // changes every later label drawn with this skin; that is why each block below sets
            // the colour again.
            GUI.skin = GarageMenuFontSkin40;
            GUIStyle BoardListStyle = GUI.skin.GetStyle("Label");
            BoardListStyle.normal.textColor = new Color32(238, 251, 66, 255);
            BoardListStyle.alignment = TextAnchor.MiddleCenter;
			GUI.Label (new Rect (guioffsetx+aspectx* 66, ypos + aspecty * 190, aspectx * 215, aspecty * 32), gMain.GameModeNames [(int)GameMain.GameModeNum.HAULAGE]);
			
			if (!bNotEnoughCoins)
			{
				GUI.skin = GarageMenuFontSkin40;
				
	            // GetLevelNeedTractor is one-based, so 1 is subtracted to index Traktors and
	            // buyedTractor; a level needing tractor 3 uses index 2.
	            int tractorid =gMain.LevelHaulage[gMain.CurrentHaulageLevel].GetLevelNeedTractor()-1;
				
				// Moves the mini camera 20 units per tractor index from its start, e.g. index 2
				// gives MiniCamStartPos - 40.
				MiniCameraOffset=MiniCamStartPos-tractorid*20;				
				string tractorname=gMain.Traktors[tractorid].sType;

				BoardListStyle = GUI.skin.GetStyle("Label");
				BoardListStyle.normal.textColor = new Color32(255, 255,255, 255);
	            GUI.Label(new Rect(guioffsetx+aspectx* 480, ypos + aspecty * 100, aspectx * 200, aspecty * 300), "No fitting vehicle!\n You need to buy\n" + tractorname +"\nto play this level!");
				
				
				// The custom format "0,0" inserts the current culture's group separator, so a
				// price of 25000 shows as "25,000 coins".
				string price=string.Format("{0:0,0} coins",gMain.Traktors[tractorid].iPrice);
				BoardListStyle.normal.textColor = new Color32(87, 240, 85, 255);
	            GUI.Label(new Rect(guioffsetx+aspectx* 480, ypos + 10 + aspecty * 285, aspectx * 200, aspecty * 50), price);
				
				// Affordability is checked only when BUY TRACTOR is clicked; the price above is
				// shown either way.
				if(GUI.Button(new Rect(guioffsetx+aspectx* 532, 20 +ypos + aspecty * 335, aspectx * 100, aspecty * 30), "BUY TRACTOR",MenuGuiSkin2Ipad3.customStyles[0]))
				{
					ButtonSound.PlayOneShot(ButtonSound.clip);
					
					// Adds the 1 back so the reported name uses the one-based tractor number, e.g.
					// index 2 reports "Traktor3".
					var traktor =  string.Format("Traktor{0}",tractorid+1); 
	                Dictionary<string, string> eventParams = new Dictionary<string, string>();
                	eventParams.Add("traktor", traktor);
					FlurryAndroid.logEvent("buytractor_screen_buytractor_click",eventParams,false);
					
					// Too few coins: only the flag is set, no coins move, and the next call draws
					// the shortfall view.
					if(gMain.CoinNum < gMain.Traktors[tractorid].iPrice)
					{
						bNotEnoughCoins = true;
					}
					else
					{
						// Purchase path: the tractor is selected, its price spent through
						// SpendTapPoints and its slot in buyedTractor set to 1 before the level is
						// restarted with it.
						gMain.SelectedCar = tractorid;
                        gMain.SpendTapPoints(gMain.Traktors[tractorid].iPrice);
						gMain.buyedTractor[tractorid]=1;
						gMain.levelStart = true;
                        gMain.ResumeGame();
						
                        gMain.SelectedCar = tractorid;
	                    // Clears the end-of-turn and success flags so no finished-level window is
	                    // drawn over the restarted level.
	                    gMain.bShowTurnFinishedWindow = false;
	                    gMain.bLevelFinished = false;
	                    bShowSuccesWindow = false;
						
						
						if (gMain.GameMode == (int)GameMain.GameModeNum.HAULAGE)
	                    {
                	        gMain.RestartLevel();
                	    }
                        //find back the last states
						stateIndex--;
	                    gMain.OldState = stateManager[stateIndex];
						stateIndex++;
        					
        				//remember the state
						stateManager[stateIndex] = (int)GameMain.GameStates.TURNDATA;
                        gMain.GameState = stateManager[stateIndex];
				
					}
				}
				
				if(GUI.Button(new Rect(guioffsetx+aspectx* 352, 20 +ypos + aspecty * 335, aspectx * 100, aspecty * 30), "LATER",MenuGuiSkin2Ipad3.customStyles[0]))
				{
					ButtonSound.PlayOneShot(ButtonSound.clip);

	                    // Pops the state stack: OldState takes the current top, stateIndex moves
	                    // down one, and GameState becomes the entry below.
	                    gMain.OldState = stateManager[stateIndex];
	                    stateIndex--;
	                    gMain.GameState = stateManager[stateIndex];
					
					FlurryAndroid.logEvent("buytractor_screen_later_click", false);
				}
			}
			else //not enough coins
			{
				GUI.skin = GarageMenuFontSkin40;
				BoardListStyle = GUI.skin.GetStyle("Label");
				BoardListStyle.normal.textColor = new Color32(255, 255,255, 255);
	            GUI.Label(new Rect(guioffsetx+aspectx* 480, ypos + aspecty * 100, aspectx * 200, aspecty * 300), "Not enough coins\n\n Oooops! You need\nmore coins\nto buy this traktor!");


	                // Pushes BUYSTATE above the current entry, so the entry below still holds this
	                // screen's state, and clears the flag so this prompt shows the offer again
	                // next time.
	                if (GUI.Button(new Rect(guioffsetx + aspectx * 532, 20  + ypos + aspecty * 335, aspectx * 100, aspecty * 30), "BUY COINS", MenuGuiSkin2Ipad3.customStyles[0]))
	                {
	                    ButtonSound.PlayOneShot(ButtonSound.clip);
						gMain.OldState = stateManager[stateIndex];
	                    stateIndex++;
        				stateManager[stateIndex] = (int)GameMain.GameStates.BUYSTATE;
        				gMain.GameState = stateManager[stateIndex];
	                    bNotEnoughCoins = false;
	                }

	                // Pops back to the previous state like the offer's LATER and also resets
	                // bNotEnoughCoins so the offer view returns next time.
	                if (GUI.Button(new Rect(guioffsetx + aspectx * 352, 20  + ypos + aspecty * 335, aspectx * 100, aspecty * 30), "LATER", MenuGuiSkin2Ipad3.customStyles[0]))
	                {
	                    ButtonSound.PlayOneShot(ButtonSound.clip);
						FlurryAndroid.logEvent("buytractor_notenoughtcoin_later", false);
						gMain.OldState = stateManager[stateIndex];
	                    stateIndex--;
	                    gMain.GameState = stateManager[stateIndex];
						
						bNotEnoughCoins = false;
	                }
			}
        }
    }

	/// <summary>
	/// Draws tutorial page page: 0 asks whether to take the tutorial and shows NO/YES, 1 to 5 show
	/// their step text, and any other value keeps the page-0 question but shows OK. Every button
	/// resumes the game and brings back the in-game menu.
	/// </summary>
	public void ShowTutorialWindow_iPad3(int page)
    {
		
        string text2show = "Are you playing with \"Tractor\" for the first time?";
        if (page == 1)
        {
			text2show="Welcome to the Farm! Your task is to deliver different cargos in time to important stages. This is the Central of the farm, you'll bring some cargos \"to\" and \"from\" here.\n\nFirst, drive your tractor to the cargo at the front of you.";
        }

        if (page == 2)
        {
            text2show = "Now connect the cargo. Bring closer your tractor's hook to the connection point of the trailer.";
        }
        if (page == 3)
        {
            text2show = "Now take the cargo to it's destination.\n\nFind the pulsing green square on the ground when arrived to your target stage, and take the cargo to there.";
        }
        if (page == 4)
        {
            text2show = "Now press the disconnect button on the left to disconnect the cargo. It's easy like this :)\n\nTo check your actual delivery task press the \"?\" on the top left of the screen and see the \"Actual cargo\". It's tell your actual task all the time.";
        }
        if (page == 5)
        {
            text2show = "Be careful, do not loose elements from the cargo!\nIt could shrink your reward. For the highest reward deliver all the cargoes without losses. If all the elements are lost, you must restart the level.\n\n You can restart the level anytime by pressing the restart button at the top-right of your screen.";
        }
        // ipad3x and ipad3y are added inside the aspect multiplication, so unlike xoff/yoff
        // elsewhere they are in unscaled layout units and scale with the screen.
        GUI.BeginGroup(new Rect(guioffsetx + aspectx * (240+ipad3x), aspecty * (163+ipad3y), aspectx * 397, aspecty * 207));
        GUI.Label(new Rect(aspectx * 0, aspecty * 0, aspectx * 1024, aspecty * 1024), string.Empty, MenuGuiSkin2.customStyles[0]);

        // Colour and alignment are set again for each font skin because the Label style changes
        // alter the shared skin objects.
        GUI.skin = MainMenuFontSkin48;
        GUIStyle BoardListStyle = GUI.skin.GetStyle("Label");
        BoardListStyle.normal.textColor = new Color32(87, 240, 85, 255);
        BoardListStyle.alignment = TextAnchor.MiddleCenter;
        GUI.Label(new Rect(aspectx * 5, aspecty * 2, aspectx * 397, aspecty * 40), "TUTORIAL");

        GUI.skin = MenuFontSkin32;
        BoardListStyle = GUI.skin.GetStyle("Label");
        BoardListStyle.normal.textColor = new Color32(255, 255, 255, 255);
        BoardListStyle.alignment = TextAnchor.MiddleCenter;
        // Drawn inside the group, so this rectangle is relative to the window's top-left corner
        // rather than the screen.
        GUI.Label(new Rect(aspectx * 5, aspecty * 10, aspectx * 380, aspecty * 200), text2show);
        GUI.EndGroup();
        GUI.skin = MainMenuFontSkin48;
        if (page == 0)
        {
            if (GUI.Button(new Rect(guioffsetx + aspectx * (380+ipad3x), aspecty * (330+ipad3y), aspectx * 50, aspecty * 30), "NO",MenuGuiSkin2Ipad3.customStyles[0]))
            {
                ButtonSound.PlayOneShot(ButtonSound.clip);
                gMain.ResumeGame();
                // NO only hides the help screen; tutorialPage is not changed.
                gMain.bShowHelpScreen = false;
                gMain.ShowIngameMenu(true);
				FlurryAndroid.logEvent("Tutorial_NO", false);
            }

            if (GUI.Button(new Rect(guioffsetx + aspectx * (450 +ipad3x), aspecty * (330+ipad3y), aspectx * 50, aspecty * 30), "YES",MenuGuiSkin2Ipad3.customStyles[0]))
            {
                ButtonSound.PlayOneShot(ButtonSound.clip);
                gMain.ResumeGame();
                // YES sets tutorialPage to 1 and oldTutorialPage to 0, leaving the two values
                // different.
                gMain.tutorialPage = 1;
                gMain.oldTutorialPage = 0;
                gMain.ShowIngameMenu(true);
				FlurryAndroid.logEvent("Tutorial_Yes", false);
            }
        }
        else
        {
            if (GUI.Button(new Rect(guioffsetx + aspectx * (430 + ipad3x), aspecty * (340 + ipad3y), aspectx * 50, aspecty * 30), "OK",MenuGuiSkin2Ipad3.customStyles[0]))
            {
                ButtonSound.PlayOneShot(ButtonSound.clip);
                gMain.ResumeGame();
                // OK makes oldTutorialPage equal to tutorialPage.
                gMain.oldTutorialPage = gMain.tutorialPage;
                gMain.ShowIngameMenu(true);
				// The page number is part of the event name, e.g. page 3 logs Tutorial_OK3.
				string eventName = string.Format("Tutorial_OK{0}", page);
				
				FlurryAndroid.logEvent(eventName,false);
            }
        }

    }

    /// <summary>
    /// Shows the current cargo task of the current haulage level; OK turns on cargo checking and
    /// the timer, resumes play, and on level index 0 also sets bShowTutorialWindow.
    /// </summary>
    private void ShowAssigmentWindow_iPad3()
    {
        
        GUI.BeginGroup(new Rect(guioffsetx + aspectx * (240+ipad3x), aspecty * (163+ipad3y), aspectx * 397, aspecty * 207));
        GUI.Label(new Rect(aspectx * 0, aspecty * 0, aspectx * 1024, aspecty * 1024), string.Empty, MenuGuiSkin2.customStyles[0]);

        GUI.skin = MainMenuFontSkin48;
        GUIStyle BoardListStyle = GUI.skin.GetStyle("Label");
        BoardListStyle.normal.textColor = new Color32(238, 251, 66, 255);
        BoardListStyle.alignment = TextAnchor.MiddleCenter;
        GUI.Label(new Rect(aspectx * 5, aspecty * 7, aspectx * 397, aspecty * 60), "ACTUAL CARGO");

        // Rebuilt on every call from the level's currentScenario, so the text follows the scenario
        // as soon as it changes.
        LevelDescriptor Level = gMain.LevelHaulage[gMain.CurrentHaulageLevel];
        Scenario ScenarioByTruck = Level.Scenarios[Level.currentScenario];

        GUI.skin = GarageMenuFontSkin40;
        BoardListStyle = GUI.skin.GetStyle("Label");
        BoardListStyle.normal.textColor = new Color32(87, 240, 85, 255);
        BoardListStyle.alignment = TextAnchor.MiddleCenter;
        // Produces "<cargo> cargo from the <start> to the <end>" on one line.
        string sCargo = ScenarioByTruck.sActual_cargo + " cargo from the " + ScenarioByTruck.sActual_cargo_start + " to the " + ScenarioByTruck.sActual_cargo_end;
		GUI.Label(new Rect(aspectx * 20, aspecty * 60, aspectx * 377, aspecty * 60), sCargo);
        GUI.EndGroup();

        GUI.skin = MainMenuFontSkin48;
        if (GUI.Button(new Rect(guioffsetx + aspectx * (420 + ipad3x), aspecty * (330+ipad3y), aspectx * 100, aspecty * 30), "OK",MenuGuiSkin2Ipad3.customStyles[0]))
        {
            ButtonSound.PlayOneShot(ButtonSound.clip);
			
			// Level index 0 is reported as actual_cargo_level1.
			string actual_cargo=string.Format("actual_cargo_level{0}",gMain.CurrentHaulageLevel+1);
			FlurryAndroid.logEvent(actual_cargo, false);
			
			
            gMain.bEnableCheckCargo = true;
            bShowAssignment = false;
            gMain.ShowIngameMenu(true);            
            gMain.bEnableTimer = true;
            gMain.ResumeGame();

            if (gMain.CurrentHaulageLevel == 0)
            {
                bShowTutorialWindow = true;
            }
        }
    }

    /// <summary>
    /// Draws a background panel, scrolls the intro lines upward with a fade, and offers BACK, which
    /// only clears bShowCreditList.
    /// </summary>
    private void ShowCreditlist_iPad3()
    {       
        int xoff = -120;
        int yoff = 300;
	// xoff and yoff are raw pixels added after scaling, placing the panel 120 px left of and 300
	// px below its scaled position.
	GUI.BeginGroup(new Rect(xoff + guioffsetx + aspectx * 290, yoff + aspecty * 183, aspectx * 397, aspecty * 207));
        GUI.Label(new Rect(aspectx * 0, aspecty * 0, aspectx * 1024, aspecty * 1024), string.Empty,MenuGuiSkin2.customStyles[0]);

        GUI.EndGroup();

        GUI.skin = GarageMenuFontSkin40;

        // off is a field, so the scroll position persists between calls; it falls by speed units
        // per second, independent of frame rate through Time.deltaTime.
        off -= Time.deltaTime*speed;

        for (int i = 0; i < intro.Length; i++)
        {
            float yy = 800 + intro.Length * -60 + (i * 60 + off);
            // alpha is sin(yy * 180/400 degrees): yy 200 gives sin 90° = 1, full opacity, falling
            // to 0 at yy 0 and 400.
            float alpha = Mathf.Sin(yy / 400 * 180 * Mathf.Deg2Rad);

            GUIStyle introStyle = GUI.skin.GetStyle("Label");
            introStyle.normal.textColor = new Color(1, 1, 1, alpha);

            if (yy < -800) introStyle.normal.textColor = new Color(1, 1, 1, 0);
            // Together with the next check this makes lines fully transparent when drawn below y
            // 1000 or above y 400, so a line shows only while yy is between -250 and 350.
            if (650 + yy > 1000) introStyle.normal.textColor = new Color(1, 1, 1, 0);
            if (650 + yy < 400) introStyle.normal.textColor = new Color(1, 1, 1, 0);
            GUI.Label(new Rect(0, 650 + yy, Screen.width, 60), intro[i]);

            // Restores opaque white on the shared Label style so later labels drawn with this skin
            // are not left faded.
            introStyle.normal.textColor = new Color32(255, 255, 255, 255);
        }
        if (off < -800) off = 1000;



        GUI.skin = GarageMenuFontSkin40;
        GUIStyle introStyle2 = GUI.skin.GetStyle("Label");
        if (GUI.Button(new Rect(xoff + guioffsetx + aspectx * 460, yoff + aspecty * 350, aspectx * 100, aspecty * 50), "BACK",MenuGuiSkin2Ipad3.customStyles[0]))
        {
            ButtonSound.PlayOneShot(ButtonSound.clip);            
            bShowCreditList = false;
        }
    }

    /// <summary>
    /// Offers unlimited fuel for a fixed 25000 coins; bFuelNotEnoughCoins switches between the
    /// offer and the shortfall view, and each button that closes the window also clears both that
    /// flag and bShowNotEnoughtCoinFuel.
    /// </summary>
    private void ShowNotEnoughtCoinFuel_iPad3()
    {
        int xoff = -120;
        int yoff = 300;
	GUI.BeginGroup(new Rect(xoff + guioffsetx + aspectx * 290, yoff + aspecty * 163, aspectx * 397, aspecty * 207));
        GUI.Label(new Rect(aspectx * 0, aspecty * 0, aspectx * 1024, aspecty * 1024), string.Empty,MenuGuiSkin2.customStyles[0]);
        GUI.EndGroup();

        GUI.skin = GarageMenuFontSkin40;
        GUIStyle BoardListStyle = GUI.skin.GetStyle("Label");

        GUI.skin = GarageMenuFontSkin40;
        BoardListStyle = GUI.skin.GetStyle("Label");

        if (!bFuelNotEnoughCoins)
        {
            GUI.skin = MainMenuFontSkin48;
            BoardListStyle = GUI.skin.GetStyle("Label");
            BoardListStyle.normal.textColor = new Color32(238, 251, 66, 255);
	        GUI.Label(new Rect(xoff + guioffsetx + aspectx * 290, yoff + aspecty * 120, aspectx * 390, aspecty * 140),"Unlimited Fuel");            

            GUI.skin = GarageMenuFontSkin40;
            BoardListStyle = GUI.skin.GetStyle("Label");
            BoardListStyle.normal.textColor = new Color32(255, 255, 255, 255);

            // The price in this text and the 25000 used in the check and SpendTapPoints below are
            // separate literals and have to change together.
            GUI.Label(new Rect(xoff + guioffsetx + aspectx * 290, yoff + aspecty * 200, aspectx * 390, aspecty * 140),"Would you like to buy unlimited fuel option for\n 25.000 coins?\n No more empty gas tank!");

            GUI.skin = GarageMenuFontSkin40;
            BoardListStyle = GUI.skin.GetStyle("Label");
            if (GUI.Button(new Rect(xoff + guioffsetx + aspectx * 622, yoff + aspecty * 340, aspectx * 100, aspecty * 30), "BUY",MenuGuiSkin2Ipad3.customStyles[0]))
            {
                ButtonSound.PlayOneShot(ButtonSound.clip);
				FlurryAndroid.logEvent("unlimited_fuel_purchase_click", false);

                // Coins are checked at click time; too few only sets the flag so the next call
                // shows the shortfall view.
                if (gMain.CoinNum < 25000)
                {
                    bFuelNotEnoughCoins = true;
                }
                else
                {
                    // Buying spends the coins, closes the window and sets gMain.bUnlimitedFuel.
                    gMain.SpendTapPoints(25000);
                    bShowNotEnoughtCoinFuel = false;
                    bFuelNotEnoughCoins = false;

                    gMain.bUnlimitedFuel = true;
					FlurryAndroid.logEvent("unlimited_fuel_purchased", false);
                }
            }
            if (GUI.Button(new Rect(xoff + guioffsetx + aspectx * 320, yoff + aspecty * 340, aspectx * 100, aspecty * 30), "LATER",MenuGuiSkin2Ipad3.customStyles[0]))
            {
                ButtonSound.PlayOneShot(ButtonSound.clip);
                bShowNotEnoughtCoinFuel = false;
                bFuelNotEnoughCoins = false;
            }
        }
        else
        {
            GUI.skin = GarageMenuFontSkin40;
            BoardListStyle = GUI.skin.GetStyle("Label");
            BoardListStyle.normal.textColor = new Color32(255, 255, 255, 255);
            GUI.Label(new Rect(xoff + guioffsetx + aspectx * 290, yoff + aspecty * 180, aspectx * 390, aspecty * 140),"Oooops! \n\nYou need more coins to buy the Unlimited Fuel!");

            GUI.skin = GarageMenuFontSkin40;
            BoardListStyle = GUI.skin.GetStyle("Label");
            // Pushes BUYSTATE on the state stack the same way as the tractor prompt, then closes
            // this window.
            if (GUI.Button(new Rect(xoff + guioffsetx + aspectx * 572, yoff + aspecty * 330, aspectx * 100, aspecty * 30), "BUY COINS",MenuGuiSkin2Ipad3.customStyles[0]))
            {
                ButtonSound.PlayOneShot(ButtonSound.clip);
				gMain.OldState = stateManager[stateIndex];
                    stateIndex++;
    				stateManager[stateIndex] = (int)GameMain.GameStates.BUYSTATE;
    				gMain.GameState = stateManager[stateIndex];
                bFuelNotEnoughCoins = false;
                bShowNotEnoughtCoinFuel = false;
            }
            if (GUI.Button(new Rect(xoff + guioffsetx + aspectx * 315, yoff + aspecty * 330, aspectx * 100, aspecty * 30), "LATER",MenuGuiSkin2Ipad3.customStyles[0]))
            {
                ButtonSound.PlayOneShot(ButtonSound.clip);
                bFuelNotEnoughCoins = false;
                bShowNotEnoughtCoinFuel = false;
            }

        }
    }

    /// <summary>
    /// Announces a delivered cargo and shows the next task from the current scenario; OK only
    /// clears gMain.bShowTurnFinishedWindow and restores the in-game menu, with no ResumeGame call.
    /// </summary>
    void ShowTurnFinishedWindow_iPad3()
    {
        GUI.BeginGroup(new Rect(guioffsetx + aspectx * (240+ipad3x), aspecty * (163+ipad3y), aspectx * 397, aspecty * 207));
        GUI.Label(new Rect(aspectx * 0, aspecty * 0, aspectx * 1024, aspecty * 1024), string.Empty, MenuGuiSkin2.customStyles[0]);

        GUI.skin = MainMenuFontSkin48;
        GUIStyle BoardListStyle = GUI.skin.GetStyle("Label");
        BoardListStyle.normal.textColor = new Color32(238, 251, 66, 255);
        BoardListStyle.alignment = TextAnchor.MiddleCenter;
        GUI.Label(new Rect(aspectx * 5, aspecty * 7, aspectx * 397, aspecty * 60), "Cargo delivered succesfully");


        GUI.skin = MenuFontSkin32;
        BoardListStyle = GUI.skin.GetStyle("Label");
        BoardListStyle.normal.textColor = new Color32(255, 255,255, 255);
        BoardListStyle.alignment = TextAnchor.MiddleCenter;
        GUI.Label(new Rect(aspectx * 20, aspecty * 40, aspectx * 377, aspecty * 60), "Connect the new cargo");

        LevelDescriptor Level = gMain.LevelHaulage[gMain.CurrentHaulageLevel];
        Scenario ScenarioByTruck = Level.Scenarios[Level.currentScenario];

        GUI.skin = MenuFontSkin32;
        BoardListStyle = GUI.skin.GetStyle("Label");
        BoardListStyle.normal.textColor = new Color32(87, 240, 85, 255);
        BoardListStyle.alignment = TextAnchor.MiddleCenter;
        // The \n splits the task over two lines here, unlike the single-line text of the
        // assignment window.
        string sCargo = ScenarioByTruck.sActual_cargo + " cargo from the " + ScenarioByTruck.sActual_cargo_start + "\n to the " + ScenarioByTruck.sActual_cargo_end;
	GUI.Label(new Rect(aspectx * 20, aspecty * 80, aspectx * 377, aspecty * 60), sCargo);
        GUI.EndGroup();

        GUI.skin = MainMenuFontSkin48;

        if (GUI.Button(new Rect(guioffsetx + aspectx * (400+ipad3x), aspecty * (330+ipad3y), aspectx * 100, aspecty * 30), "OK",MenuGuiSkin2Ipad3.customStyles[0]))
        {
            ButtonSound.PlayOneShot(ButtonSound.clip);
            gMain.bShowTurnFinishedWindow = false;
            gMain.ShowIngameMenu(true);
        }
    }

    /// <summary>
    /// Reports lost cargo; RESTART is the only button, so the window stays until it is pressed.
    /// </summary>
    public void ShowRestartLevelWindow2_iPad3()
    {
        GUI.BeginGroup(new Rect(guioffsetx + aspectx * (240+ipad3x), aspecty * (163+ipad3y), aspectx * 397, aspecty * 207));
        GUI.Label(new Rect(aspectx * 0, aspecty * 0, aspectx * 1024, aspecty * 1024), string.Empty, MenuGuiSkin2.customStyles[0]);

        GUI.skin = MenuFontSkin48;
        GUIStyle BoardListStyle = GUI.skin.GetStyle("Label");
        BoardListStyle.normal.textColor = new Color32(238, 251, 66, 255);
        BoardListStyle.alignment = TextAnchor.MiddleCenter;
        GUI.Label(new Rect(aspectx * 0, aspecty * 7, aspectx * 397, aspecty * 60), "Oooooops!");

        GUI.skin = MenuFontSkin32;
        BoardListStyle = GUI.skin.GetStyle("Label");
        BoardListStyle.normal.textColor = new Color32(255, 255,255, 255);
        BoardListStyle.alignment = TextAnchor.MiddleCenter;

        GUI.Label(new Rect(aspectx * 15, aspecty * 60, aspectx * 377, aspecty * 80), "Unfortunately you've lost your cargo.\nYou must to deliver at least one item per cargo succesfully for finish this level!");
        GUI.EndGroup();

        GUI.skin = MenuFontSkin48;
        if (GUI.Button(new Rect(guioffsetx + aspectx * (370+ipad3x), aspecty * (330+ipad3y), aspectx * 200, aspecty * 30), "RESTART",MenuGuiSkin2Ipad3.customStyles[0]))
        {
            ButtonSound.PlayOneShot(ButtonSound.clip);
			// Reports the one-based level number, e.g. index 4 as "5".
			string levelText=string.Format("{0}",gMain.CurrentHaulageLevel+1);
			Dictionary<string,string> lostCargo=new Dictionary<string,string>();
			lostCargo.Add("level",levelText);
            FlurryAndroid.logEvent("Lost_cargo",lostCargo, false);
            // The game is resumed and both restart flags cleared before RestartLevel runs, and
            // bShowPlayhaven is cleared last.
            gMain.ResumeGame();
            gMain.bRestartLevel = false;
            bShowRestartLevel = false;
            gMain.ShowIngameMenu(true);
            gMain.RestartLevel();
            bShowPlayhaven = false;
        }
    }

    /// <summary>
    /// Shows the tilt-steering notice once: after OK sets gMain.bUpdateScreenShowed, every later
    /// call only clears bShowNewUpdate and returns without drawing.
    /// </summary>
    public void ShowUpdateScreen_iPad3()
    {
        int xoff = -120;
        int yoff = 300;

        if (gMain.bUpdateScreenShowed)
        {
            bShowNewUpdate = false;
            return;
        }
        GUI.BeginGroup(new Rect(xoff + guioffsetx + aspectx * 290, yoff + aspecty * 163, aspectx * 397, aspecty * 207));
        GUI.Label(new Rect(aspectx * 0, aspecty * 0, aspectx * 1024, aspecty * 1024), string.Empty, MenuGuiSkin2.customStyles[0]);
        GUI.skin = GarageMenuFontSkin40;
        GUIStyle BoardListStyle = GUI.skin.GetStyle("Label");
        BoardListStyle.normal.textColor = new Color32(255, 255, 255, 255);
        GUI.Label(new Rect(aspectx * 0, aspecty * 0, aspectx * 397, aspecty * 500), "A game by\nQuaderio Productions Ltd");
        GUI.EndGroup();

        GUI.skin = GarageMenuFontSkin40;
        BoardListStyle = GUI.skin.GetStyle("Label");
        BoardListStyle.normal.textColor = new Color32(255, 255, 255, 255);
        // Drawn after the group ends, so it is placed in screen coordinates with xoff/yoff and
        // guioffsetx like the panel itself.
        GUI.Label(new Rect(xoff + guioffsetx + aspectx * 290, yoff + aspecty * 180, aspectx * 390, aspecty * 140), "TILT STEERING\nNew steering control at the Options screen!\nTilt steering: Tilt your device to steer.\nTry it!");

        GUI.skin = GarageMenuFontSkin40;
        BoardListStyle = GUI.skin.GetStyle("Label");
        if (GUI.Button(new Rect(xoff + guioffsetx + aspectx * 475, yoff + aspecty * 330, aspectx * 100, aspecty * 30), "OK",MenuGuiSkin2Ipad3.customStyles[0]))
        {
            ButtonSound.PlayOneShot(ButtonSound.clip);
            gMain.bUpdateScreenShowed = true;
            bShowNewUpdate = false;
        }

    }
	
}
