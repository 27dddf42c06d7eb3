/*
 * Draws the level-choice pop-up windows with Unity's immediate-mode GUI: buying the tractor a
 * level needs, unlocking every level of a mode at once, and quick-unlocking one level. It also
 * tracks which level and which game mode the player has picked. Each Show method draws one GUI
 * pass and switches between an offer view and a not-enough-coins view through the shared
 * bNotEnoughCoins flag. Every purchase checks gMain.CoinNum before charging through
 * gMain.SpendTapPoints. Screen changes use stateManager as a stack indexed by stateIndex: closing
 * pops it and buying coins pushes BUYSTATE. Skillful and haulage modes keep separate level arrays,
 * so most methods repeat their logic once per mode, chosen by gMain.GameMode.
 */
using System;

 using UnityEngine;

public partial class GuiMain : MonoBehaviour
 {
    /// <summary>
    /// Draws the window asking the player to buy the tractor the current level requires, in
    /// skillful or haulage mode. In any other mode only the background inset is placed. All
    /// rectangles are reference coordinates scaled by aspectx/aspecty and shifted horizontally by
    /// guioffsetx, so the layout follows the screen size.
    /// </summary>
    private void ShowPlayLevelNewTractor()
    {
        // If no object with this name exists, Find returns null, the ?. yields null and the inset
        // step below is skipped instead of throwing.
        GUITexture backgroundTexture = GameObject.Find("levelBuyTraktorbg")?.guiTexture;

        if (backgroundTexture)
        {
            backgroundTexture.pixelInset = new Rect(guioffsetx - 130 * aspectx, -130 * aspecty, 380 * aspectx, 190 * aspecty);
        }

        // Both mode branches draw the same layout. They differ in the level array read, the image
        // region shown in the header and what a successful purchase does afterwards.
        if (gMain.GameMode == (int)GameMain.GameModeNum.SKILLFULL)//skillfull mode
		{
			// The group clips its contents to its own rectangle. The 1024-sized label drawn at a
			// negative offset inside it therefore shows only one region of the style's image, and
			// the offset chooses which region appears.
			GUI.BeginGroup(new Rect(guioffsetx + aspectx * 66, aspecty * 223, aspectx * 215, aspecty * 89));
			GUI.Label(new Rect(aspectx * -15, aspecty * -228, aspectx * 1024, aspecty * 1024) , string.Empty, MenuGuiSkin2.customStyles[0]);
			GUI.EndGroup();
			
			GUI.skin = MainMenuFont16;
			// GetStyle returns the skin's Label style object itself, so the colour and alignment
			// set here stay on that skin. That is why each label below sets its colour again right
			// before drawing.
			GUIStyle myStyle = GUI.skin.GetStyle("Label");
			myStyle.normal.textColor = new Color32(238, 251, 66, 255);
			myStyle.alignment = TextAnchor.MiddleCenter;
			GUI.Label(new Rect(guioffsetx + aspectx * 66, aspecty * 190, aspectx * 215, aspecty * 32) , gMain.GameModeNames[(int)GameMain.GameModeNum.SKILLFULL] );	
			
			// False shows the purchase offer and true shows the not-enough-coins prompt. A failed
			// BUY TRACTOR click sets it, and either button in the prompt clears it.
			if (bNotEnoughCoins == false)
			{
				GUI.skin = GarageMenuFontSkin10;
				//get needed tractor type
				int needTractorType = gMain.LevelSkillFull[gMain.CurrentSkillFullLevel].GetLevelNeedTractor();
				// GetLevelNeedTractor counts tractors from 1, while Traktors and buyedTractor are
				// indexed from 0. A level that needs tractor 1 therefore uses index 0.
				needTractorType = needTractorType - 1;
				// Moves the mini camera 20 units per tractor index back from its start position.
				// For index 3, MiniCameraOffset becomes MiniCamStartPos - 60.
				MiniCameraOffset = MiniCamStartPos - (needTractorType * 20);
				
				string needTractorName = gMain.Traktors[needTractorType].sType;
				
				myStyle = GUI.skin.GetStyle("Label");
				myStyle.normal.textColor = new Color32(255, 255, 255, 255);
			    GUI.Label(new Rect(guioffsetx + aspectx * 480, aspecty * 100, aspectx * 200, aspecty * 300) , "No fitting velhice!\n\n You need to buy\n" + needTractorName + "\nto play this level!");
				
				// The 0,0 format inserts group separators. Under a culture using commas, a price
				// of 12500 shows as "12,500 coins".
				string counttext = string.Format("{0:0,0} coins", gMain.Traktors[needTractorType].iPrice);
				myStyle.normal.textColor = new Color32(87, 240, 85, 255);
				GUI.Label(new Rect(guioffsetx + aspectx * 480, aspecty * 285, aspectx * 200, aspecty * 50) , counttext);
			
				// GUI.Button returns true only on the GUI pass that handles the click, so this
				// block runs once per click even though the window is drawn every pass.
				if(GUI.Button(new Rect(guioffsetx + aspectx * 532, aspecty * 340, aspectx *100, aspecty * 30), "BUY TRACTOR", MenuGuiSkin2.customStyles[2]))
	            {
					ButtonSound.PlayOneShot(ButtonSound.clip);
	                //is enough coin to buy?
					if (gMain.CoinNum < gMain.Traktors[needTractorType].iPrice)
	                {
	                    // Nothing is charged here. The next pass draws the not-enough-coins view
	                    // instead of the offer.
	                    bNotEnoughCoins = true;
	                }
	                else
	                {
	                    // Charges the price, marks the tractor owned and selects it as the current
	                    // car. It then leaves this window through the state stack.
	                    gMain.SpendTapPoints(gMain.Traktors[needTractorType].iPrice);
	                    // set buyedTractor array item to 1
	                    gMain.buyedTractor[needTractorType] = 1;
						gMain.SelectedCar = needTractorType;
	                    //back to opened submenu
						gMain.OldState = stateManager[stateIndex];
						stateIndex--;
	                    gMain.GameState = stateManager[stateIndex];
	                }
	            }
				
				if(GUI.Button(new Rect(guioffsetx + aspectx * 352, aspecty * 340, aspectx * 100, aspecty * 30), "LATER", MenuGuiSkin2.customStyles[2]))
	            {
	                ButtonSound.PlayOneShot(ButtonSound.clip);
	                gMain.OldState = stateManager[stateIndex];
					stateIndex--;
	                gMain.GameState = stateManager[stateIndex];
	            }
			}
			else
			{
				GUI.skin = GarageMenuFontSkin10;
				myStyle = GUI.skin.GetStyle("Label");
				myStyle.normal.textColor = new Color32(255, 255, 255, 255);
			    GUI.Label(new Rect(guioffsetx + aspectx * 480, aspecty * 100, aspectx * 200, aspecty * 300) , "Not enought coins\n\n Oooops! You need\nmore coins\nto buy this traktor!");
				
				// Pushes BUYSTATE into the slot above the current entry, overwriting whatever was
				// stored there. Clearing the flag makes the offer view appear again when the
				// player comes back.
				if(GUI.Button(new Rect(guioffsetx + aspectx * 532, aspecty * 340, aspectx * 100, aspecty * 30), "BUY COINS", MenuGuiSkin2.customStyles[2]))
	            {
					ButtonSound.PlayOneShot(ButtonSound.clip);
	                gMain.OldState = stateManager[stateIndex];
	                stateIndex++;
					stateManager[stateIndex] = (int)GameMain.GameStates.BUYSTATE;
	                gMain.GameState = stateManager[stateIndex];
				
	                bNotEnoughCoins = false;
	            }
				
				// Pops back to the previous screen and resets the flag, so the window opens on the
				// offer next time.
				if(GUI.Button(new Rect(guioffsetx + aspectx * 352, aspecty * 340, aspectx * 100, aspecty * 30), "LATER", MenuGuiSkin2.customStyles[2]))
	            {
				    ButtonSound.PlayOneShot(ButtonSound.clip);
	                gMain.OldState = stateManager[stateIndex];
					stateIndex--;
	                gMain.GameState = stateManager[stateIndex];
				
	                bNotEnoughCoins = false;
	            }
			}
			
		}
		
		// The haulage branch uses LevelHaulage and CurrentHaulageLevel. On a successful purchase
		// it restarts the level rather than returning to the menu.
		if (gMain.GameMode == (int)GameMain.GameModeNum.HAULAGE)//haulage mode
		{
		
			GUI.BeginGroup(new Rect(guioffsetx + aspectx * 66, aspecty * 223, aspectx * 215, aspecty * 89));
			// The offset -417 shows a different region of the same header image than the -228 used
			// in the skillful branch.
			GUI.Label(new Rect(aspectx * -15, aspecty * -417, aspectx * 1024, aspecty * 1024) , string.Empty, MenuGuiSkin2.customStyles[0]);
			GUI.EndGroup();
			
			GUI.skin = MainMenuFont16;
			GUIStyle myStyle = GUI.skin.GetStyle("Label");
			myStyle.normal.textColor = new Color32(238, 251, 66, 255);
			myStyle.alignment = TextAnchor.MiddleCenter;
			GUI.Label(new Rect(guioffsetx + aspectx * 66, aspecty * 190, aspectx * 215, aspecty * 32) , gMain.GameModeNames[(int)GameMain.GameModeNum.HAULAGE] );	
			
			if (bNotEnoughCoins == false)
			{
				GUI.skin = GarageMenuFontSkin10;
				//get needed tractor type
				int needTractorType = gMain.LevelHaulage[gMain.CurrentHaulageLevel].GetLevelNeedTractor();
				needTractorType = needTractorType - 1;
				MiniCameraOffset = MiniCamStartPos - (needTractorType * 20);
				
				string needTractorName = gMain.Traktors[needTractorType].sType;
				
				myStyle = GUI.skin.GetStyle("Label");
				myStyle.normal.textColor = new Color32(255, 255, 255, 255);
			    GUI.Label(new Rect(guioffsetx + aspectx * 480, aspecty * 100, aspectx * 200, aspecty * 300) , "No fitting velhice!\n\n You need to buy\n" + needTractorName + "\nto play this level!");
				
				
				string counttext = string.Format("{0:0,0} coins", gMain.Traktors[needTractorType].iPrice);
				myStyle.normal.textColor = new Color32(87, 240, 85, 255);
				GUI.Label(new Rect(guioffsetx + aspectx * 480, aspecty * 285, aspectx * 200, aspecty * 50) , counttext);
			
				if(GUI.Button(new Rect(guioffsetx + aspectx * 532, aspecty * 340, aspectx * 100, aspecty * 30), "BUY TRACTOR", MenuGuiSkin2.customStyles[2]))
	            {
					ButtonSound.PlayOneShot(ButtonSound.clip);
	                //is enough coin to buy?
					if (gMain.CoinNum < gMain.Traktors[needTractorType].iPrice)
	                {
	                    bNotEnoughCoins = true;
	                }
	                else
	                {
						// A haulage purchase selects the car, charges and marks the tractor owned,
						// then resumes the game and restarts the level with that car.
						gMain.SelectedCar = needTractorType;
						gMain.SpendTapPoints(gMain.Traktors[needTractorType].iPrice);
	                    // set buyedTractor array item to 1
	                    gMain.buyedTractor[needTractorType] = 1;
						
						gMain.levelStart= true;
						gMain.ResumeGame();
						gMain.SelectedCar = needTractorType;
						
						// Clears the finish flags and the success window before the restart, so
						// that state from the earlier run does not carry into the new one.
						gMain.bShowTurnFinishedWindow = false;
						gMain.bLevelFinished = false ;
						
						bShowSuccesWindow = false;
						
						if (gMain.GameMode ==(int) GameMain.GameModeNum.HAULAGE)//restart level if we play on haulage mode
						{
							gMain.RestartLevel();
						}	
						
						// Replaces the top of the stack with TURNDATA rather than pushing.
						// OldState gets the entry below the top. With stack [X, Y] at index 1,
						// OldState becomes X and the stack becomes [X, TURNDATA].
						stateIndex--;
						gMain.OldState = stateManager[stateIndex];
						stateIndex++;
						stateManager[stateIndex] =(int) GameMain.GameStates.TURNDATA;
						gMain.GameState = stateManager[stateIndex];
	                }
	            }
				
				// Closes the offer without buying by popping the state stack. The coin flag is
				// already false on this path.
				if(GUI.Button(new Rect(guioffsetx + aspectx * 352, aspecty * 340, aspectx * 100, aspecty * 30), "LATER", MenuGuiSkin2.customStyles[2]))
	            {
	                ButtonSound.PlayOneShot(ButtonSound.clip);
					gMain.OldState = stateManager[stateIndex];
					stateIndex--;
					gMain.GameState = stateManager[stateIndex];
	            }
			}
			else
			{
				GUI.skin = GarageMenuFontSkin10;
				myStyle = GUI.skin.GetStyle("Label");
				myStyle.normal.textColor = new Color32(255, 255, 255, 255);
			    GUI.Label(new Rect(guioffsetx + aspectx * 480, aspecty * 100, aspectx * 200, aspecty * 300) , "Not enought coins\n\n Oooops! You need\nmore coins\nto buy this traktor!");
				
				if(GUI.Button(new Rect(guioffsetx + aspectx * 532, aspecty * 340, aspectx * 100, aspecty * 30), "BUY COINS", MenuGuiSkin2.customStyles[2]))
	            {
					ButtonSound.PlayOneShot(ButtonSound.clip);
	                gMain.OldState = stateManager[stateIndex];
	                stateIndex++;
					stateManager[stateIndex] = (int)GameMain.GameStates.BUYSTATE;
	                gMain.GameState = stateManager[stateIndex];
				
	                bNotEnoughCoins = false;
	            }
				
				if(GUI.Button(new Rect(guioffsetx + aspectx * 352, aspecty * 340, aspectx * 100, aspecty * 30), "LATER", MenuGuiSkin2.customStyles[2]))
	            {
					ButtonSound.PlayOneShot(ButtonSound.clip);
	                gMain.OldState = stateManager[stateIndex];
					stateIndex--;
	                gMain.GameState = stateManager[stateIndex];
				
	                bNotEnoughCoins = false;
	            }
			}
		}
		
	}
	
	/// <summary>
	/// Draws the offer to unlock every level of the active mode, including the tractors those
	/// levels need, for one price. The flow matches the tractor window: YES charges and closes,
	/// while not enough coins switches to a prompt with BUY COINS and LATER.
	/// </summary>
	private void ShowUnlockAllMessageWindow()
    {

        if (gMain.GameMode == (int)GameMain.GameModeNum.SKILLFULL)//skillfull game mode
        {
            int buyedTraktor = 0;
            // The price and the tractor count are recomputed on every pass. The shown offer
            // therefore follows the current owned-tractor and unlock state.
            int neededCoins = countLockedAndMax2StarLevel(ref buyedTraktor);
		
            GUI.BeginGroup(new Rect(guioffsetx + aspectx * 227, aspecty * 163, aspectx * 397, aspecty * 207));
            GUI.Label(new Rect(aspectx * 0, aspecty * 0, aspectx * 1024, aspecty * 1024), string.Empty, MenuGuiSkin2.customStyles[0]);			GUI.EndGroup();
		
            GUI.skin = MainMenuFont16;
            GUIStyle myStyle = GUI.skin.GetStyle("Label");
			if (bNotEnoughCoins == false)
			{
				string gameMode = gMain.GameModeNames[gMain.GameMode];
				myStyle.normal.textColor = new Color32(255, 255, 255, 255);
				// buyedTraktor here is the number of tractor purchases included in the price, as
				// counted by countLockedAndMax2StarLevel.
				GUI.Label(new Rect(guioffsetx + aspectx * 290, aspecty * 169, aspectx * 287, aspecty * 140), gameMode + "\n\n" + "Would you like to unlock and play\nall of the levels included in the package now ?\n" + Convert.ToString(buyedTraktor) + " new traktors included !");	
				
				string counttext = string.Format("{0:0,0} FARM COINS", neededCoins);
				myStyle.normal.textColor = new Color32(87, 240, 85, 255);
				GUI.Label(new Rect(guioffsetx + aspectx * 290, aspecty * 300, aspectx * 287, aspecty * 50) , counttext);
			
				if(GUI.Button(new Rect(guioffsetx + aspectx * 542, aspecty * 340, aspectx * 100, aspecty * 30), "YES", MenuGuiSkin2.customStyles[2]))
	            {
					ButtonSound.PlayOneShot(ButtonSound.clip);
	  				
					// The check uses the same neededCoins that is displayed, so the amount charged
					// equals the shown price.
					if (gMain.CoinNum < neededCoins)
	                {
	                    bNotEnoughCoins = true;
	                }
	                else
	                {
						gMain.SpendTapPoints(neededCoins);
						// Levels and tractors are unlocked after the charge. bShowAllUnlockButton
						// is then cleared so the offer is no longer shown.
						UnlockAllLevelAndTractor();
						
						gMain.OldState = stateManager[stateIndex];
						stateIndex--;
	                    gMain.GameState = stateManager[stateIndex];	
	                    bNotEnoughCoins = false;
						bShowAllUnlockButton = false;
						
						
	                }		
				}
				
				if(GUI.Button(new Rect(guioffsetx + aspectx * 257, aspecty * 340, aspectx * 100, aspecty * 30), "LATER", MenuGuiSkin2.customStyles[2]))
	            {
				    ButtonSound.PlayOneShot(ButtonSound.clip);
	                gMain.OldState = stateManager[stateIndex];
					stateIndex--;
	                gMain.GameState = stateManager[stateIndex];
	                bNotEnoughCoins = false;
	            }
			}
			else
			{
				string noCoinText = "Not enough coins";	
				myStyle.normal.textColor = new Color32(255, 255, 255, 255);
				GUI.Label(new Rect(guioffsetx + aspectx * 290, aspecty * 169, aspectx * 287, aspecty * 140), noCoinText + "\n\n\nOooops! You need more coins to unlock this package!");
				
				// In this view the buttons sit 10 units higher than in the offer view and in
				// swapped places: BUY COINS on the left and LATER on the right.
				if(GUI.Button(new Rect(guioffsetx + aspectx * 257, aspecty * 330, aspectx * 100, aspecty * 30), "BUY COINS", MenuGuiSkin2.customStyles[2]))
	            {
					ButtonSound.PlayOneShot(ButtonSound.clip);
	                gMain.OldState = stateManager[stateIndex];
	                stateIndex++;
					stateManager[stateIndex] = (int)GameMain.GameStates.BUYSTATE;
	                gMain.GameState = stateManager[stateIndex];
				
	                bNotEnoughCoins = false;
	            }
				
				if(GUI.Button(new Rect(guioffsetx + aspectx * 482, aspecty * 330, aspectx * 100, aspecty * 30), "LATER", MenuGuiSkin2.customStyles[2]))
	            {
				    ButtonSound.PlayOneShot(ButtonSound.clip);
	                gMain.OldState = stateManager[stateIndex];
					stateIndex--;
	                gMain.GameState = stateManager[stateIndex];
				
	                bNotEnoughCoins = false;	
	            }
				
			}
        }

        // Same logic as the skillful branch. The background group is 10 units lower and the
        // description label is 6 units lower.
        if (gMain.GameMode == (int)GameMain.GameModeNum.HAULAGE)//haulage game mode
        {

			int buyedTraktor = 0;
			int neededCoins = countLockedAndMax2StarLevel(ref buyedTraktor);
		
			GUI.BeginGroup(new Rect(guioffsetx + aspectx * 227, aspecty * 173, aspectx * 397, aspecty * 207));
			GUI.Label(new Rect(aspectx * 0, aspecty * 0, aspectx * 1024, aspecty * 1024), string.Empty, MenuGuiSkin2.customStyles[0]);			GUI.EndGroup();
		
			GUI.skin = MainMenuFont16;
			GUIStyle myStyle = GUI.skin.GetStyle("Label");
			
			if (bNotEnoughCoins == false)
			{
				string gameMode = gMain.GameModeNames[gMain.GameMode];
				myStyle.normal.textColor = new Color32(255, 255, 255, 255);
				GUI.Label(new Rect(guioffsetx + aspectx * 290, aspecty * 175, aspectx * 287, aspecty * 140), gameMode + "\n\n" + "Would you like to unlock and play\nall of the levels included in the package now ?\n" + Convert.ToString(buyedTraktor) + " new traktors included !");	
				
				string counttext = string.Format("{0:0,0} FARM COINS", neededCoins);
				myStyle.normal.textColor = new Color32(87, 240, 85, 255);
				GUI.Label(new Rect(guioffsetx + aspectx * 290, aspecty * 300, aspectx * 287, aspecty * 50) , counttext);
			
				if(GUI.Button(new Rect(guioffsetx + aspectx * 542, aspecty * 340, aspectx * 100, aspecty * 30), "YES", MenuGuiSkin2.customStyles[2]))
	            {
				    ButtonSound.PlayOneShot(ButtonSound.clip);
  				
					if (gMain.CoinNum < neededCoins)
	                {
	                    bNotEnoughCoins = true;
	                }
	                else
	                {
						gMain.SpendTapPoints(neededCoins);
						UnlockAllLevelAndTractor();
						
						gMain.OldState = stateManager[stateIndex];
						stateIndex--;
	                    gMain.GameState = stateManager[stateIndex];	
	                    bNotEnoughCoins = false;	
						bShowAllUnlockButton = false;
	                }		
	            }
				
				if(GUI.Button(new Rect(guioffsetx + aspectx * 257, aspecty * 340, aspectx * 100, aspecty * 30), "LATER", MenuGuiSkin2.customStyles[2]))
	            {
					ButtonSound.PlayOneShot(ButtonSound.clip);
	                gMain.OldState = stateManager[stateIndex];
					stateIndex--;
	                gMain.GameState = stateManager[stateIndex];
	                bNotEnoughCoins = false;
	            }
			}
			else
			{
				string noCoinText = "Not enough coins";	
				myStyle.normal.textColor = new Color32(255, 255, 255, 255);
				GUI.Label(new Rect(guioffsetx + aspectx * 290, aspecty * 169, aspectx * 287, aspecty * 140), noCoinText + "\n\n\nOooops! You need more coins to unlock this package!");
				
				if(GUI.Button(new Rect(guioffsetx + aspectx * 257, aspecty * 330, aspectx * 100, aspecty * 30), "BUY COINS", MenuGuiSkin2.customStyles[2]))
	            {
					ButtonSound.PlayOneShot(ButtonSound.clip);
	                gMain.OldState = stateManager[stateIndex];
	                stateIndex++;
					stateManager[stateIndex] = (int)GameMain.GameStates.BUYSTATE;
	                gMain.GameState = stateManager[stateIndex];
				
	                bNotEnoughCoins = false;
	            }
				
				if(GUI.Button(new Rect(guioffsetx + aspectx * 482, aspecty * 330, aspectx * 100, aspecty * 30), "LATER", MenuGuiSkin2.customStyles[2]))
	            {
				    ButtonSound.PlayOneShot(ButtonSound.clip);
	                gMain.OldState = stateManager[stateIndex];
					stateIndex--;
	                gMain.GameState = stateManager[stateIndex];
	                bNotEnoughCoins = false;
	            }
			}	
		}
	}
	
	/// <summary>
	/// Draws the quick-unlock offer for the single level iCanUnlockLevelNum of the active mode.
	/// Unlike the other windows, closing only clears bShowLevelUnlockMessageWindow and leaves the
	/// state stack alone. Only BUY COINS pushes a new state.
	/// </summary>
	private void ShowLevelUnlockWindow()
    {
        GUI.BeginGroup(new Rect(guioffsetx + aspectx * 290, aspecty * 163, aspectx * 397, aspecty * 207));
        GUI.Label(new Rect(aspectx * 0, aspecty * 0, aspectx * 1024, aspecty * 1024), string.Empty, MenuGuiSkin2.customStyles[0]);			GUI.EndGroup();
		
        GUI.skin = GarageMenuFontSkin10;
        GUIStyle myStyle = GUI.skin.GetStyle("Label");
		
		// A 63-unit clipped group shows a badge cut from the shared image, with the level number
		// centred on top of it.
		GUI.BeginGroup(new Rect(guioffsetx + aspectx * 462, aspecty * 182, aspectx * 63, aspecty * 63));
		GUI.Label(new Rect(aspectx * -418, aspecty * -72, aspectx * 1024, aspecty * 1024), string.Empty, MenuGuiSkin2.customStyles[0]);
		
		GUI.skin = MainMenuFont26;
		GUIStyle ulStyle = GUI.skin.GetStyle("Label");
		ulStyle.normal.textColor = new Color32(255, 255, 255, 255);
		ulStyle.alignment = TextAnchor.MiddleCenter;
		// The number is shown counting from 1, so iCanUnlockLevelNum 4 displays as 5.
		GUI.Label(new Rect(aspectx *  0, aspecty *  7, aspectx * 63, aspecty * 63) , Convert.ToString(iCanUnlockLevelNum + 1)  );	
		
		GUI.EndGroup();
		
		GUI.skin = MainMenuFont16;
		myStyle = GUI.skin.GetStyle("Label");
		if (bNotEnoughCoins == false)
		{
            GUI.skin = GarageMenuFontSkin10;
            myStyle = GUI.skin.GetStyle("Label");
		    myStyle.normal.textColor = new Color32(255, 255, 255, 255);
			GUI.Label(new Rect(guioffsetx + aspectx * 290, aspecty * 220, aspectx * 390, aspecty * 140), "You need to reach at least 2 stars on the\n previous level to unlock the new one for free.\nOr a quick unlock is aviable for 10.000 coins.");
			
			GUI.skin = MainMenuFont16;
			myStyle = GUI.skin.GetStyle("Label");
						
			if(GUI.Button(new Rect(guioffsetx + aspectx * 582, aspecty * 340, aspectx * 100, aspecty * 30), "UNLOCK", MenuGuiSkin2.customStyles[2]))
            {
                ButtonSound.PlayOneShot(ButtonSound.clip);
				
				// 10000 is the quick-unlock price stated in the label above. The check and the
				// charge use the same literal, so both must change together.
				if (gMain.CoinNum < 10000)
                {
                    bNotEnoughCoins = true;
                }
                else
                {
					gMain.SpendTapPoints(10000);	
					
					bShowLevelUnlockMessageWindow = false;
					// Unlocks the level in the active mode's array and makes it that mode's
					// current level. In modes other than skillful and haulage the coins are still
					// charged, but no level changes.
					if (gMain.GameMode == (int)GameMain.GameModeNum.SKILLFULL) //SKILLFULL MODE
					{
						gMain.LevelSkillFull[iCanUnlockLevelNum].SetUnlockState(true);
						gMain.CurrentSkillFullLevel = iCanUnlockLevelNum;
					}
					if (gMain.GameMode == (int)GameMain.GameModeNum.HAULAGE)//HAULAGE MODE
					{
						gMain.LevelHaulage[iCanUnlockLevelNum].SetUnlockState(true);
						gMain.CurrentHaulageLevel = iCanUnlockLevelNum;	
					}
                    bNotEnoughCoins = false;
                }
            }
			
			if(GUI.Button(new Rect(guioffsetx + aspectx * 320, aspecty * 340, aspectx * 100, aspecty * 30), "LATER", MenuGuiSkin2.customStyles[2]))
            {
                ButtonSound.PlayOneShot(ButtonSound.clip);
                bShowLevelUnlockMessageWindow = false;
                bNotEnoughCoins = false;
            }
		}
		else
		{
            GUI.skin = GarageMenuFontSkin10;
            myStyle = GUI.skin.GetStyle("Label");
		    myStyle.normal.textColor = new Color32(255, 255, 255, 255);
			GUI.Label(new Rect(guioffsetx + aspectx * 290, aspecty * 220, aspectx * 390, aspecty * 140), "Unfortunately you don't have enough coins\nfor a quick unlock process to play this level.");
			
			GUI.skin = MainMenuFont16;
			myStyle = GUI.skin.GetStyle("Label");
						
			// Also hides this window, so it stays closed when the player returns from the buy
			// screen.
			if(GUI.Button(new Rect(guioffsetx + aspectx * 572, aspecty * 330, aspectx * 100, aspecty * 30), "BUY COINS", MenuGuiSkin2.customStyles[2]))
            {
                ButtonSound.PlayOneShot(ButtonSound.clip);
				
				gMain.OldState = stateManager[stateIndex];
                stateIndex++;
				stateManager[stateIndex] = (int)GameMain.GameStates.BUYSTATE;
                gMain.GameState = stateManager[stateIndex];
				
                bNotEnoughCoins = false;
				bShowLevelUnlockMessageWindow = false;
            }
			
			if(GUI.Button(new Rect(guioffsetx + aspectx * 315, aspecty * 330, aspectx * 100, aspecty * 30), "LATER", MenuGuiSkin2.customStyles[2]))
            {
                 ButtonSound.PlayOneShot(ButtonSound.clip);
                bShowLevelUnlockMessageWindow = false;
                bNotEnoughCoins = false;
            }
			
		}
	}
	
	/// <summary>
	/// Copies the Traktors entry at index currentCar into currentTractorAttribute. The loop only
	/// covers indices 0 to 11, so a currentCar outside that range leaves the previous value in
	/// place.
	/// </summary>
	private void UpdateCurrentTraktorAttribute()
	{
		for (int i=0;i<12;i++)
		{
			if (i == currentCar )
			{
				currentTractorAttribute = gMain.Traktors[i];
			}
		}
	}

    /// <summary>
    /// Unlocks the levels of the active mode that are locked or have fewer than 2 stars, and marks
    /// each such level's tractor as owned. Callers charge coins before calling it.
    /// </summary>
    private void UnlockAllLevelAndTractor()
    {



        if (gMain.GameMode == (int)GameMain.GameModeNum.SKILLFULL)//skillfull game mode
        {
            for (int i = 0; i < gMain.LevelNumPerGameMode; i++)
            {
                // An unlocked level with 2 or more stars is skipped, and this loop does not mark
                // its tractor as owned.
                if (gMain.LevelSkillFull[i].GetStarNum() < 2 || gMain.LevelSkillFull[i].isUnlocked() == false)
                {
                    gMain.LevelSkillFull[i].SetUnlockState(true);

                    int needTractorType = gMain.LevelSkillFull[i].GetLevelNeedTractor();
                    // Tractor numbers start at 1, so a level needing tractor 3 sets
                    // buyedTractor[2].
                    gMain.buyedTractor[needTractorType - 1] = 1;
                }
            }
        }

        if (gMain.GameMode == (int)GameMain.GameModeNum.HAULAGE)//haulage game mode
        {
            for (int i = 0; i < gMain.LevelNumPerGameMode; i++)
            {
                if (gMain.LevelHaulage[i].GetStarNum() < 2 || gMain.LevelHaulage[i].isUnlocked() == false)
                {
                    int needTractorType = gMain.LevelHaulage[i].GetLevelNeedTractor();
                    gMain.LevelHaulage[i].SetUnlockState(true);
                    gMain.buyedTractor[needTractorType - 1] = 1;
                }
            }
        }
    }
	
	/// <summary>
	/// Finds the first level in the active mode that the player has newly selected. It writes the
	/// level index to selectedLevel, sets canUnlock to true when that level is still locked, and
	/// returns true. When nothing new is found it returns false.
	/// </summary>
	private bool iSSelectedLevel(ref int selectedLevel,ref bool canUnlock)
    {
        //skilfull game mode
        if (gMain.GameMode == (int)GameMain.GameModeNum.SKILLFULL)
        {
            for (int i = 0; i < gMain.LevelNumPerGameMode; i++)
            {
                // A level counts as newly selected when bSelected is true but bOldSelectedSate
                // still differs. Setting bOldSelectedSate to true makes each selection report only
                // once.
                if (gMain.LevelSkillFull[i].bSelected == true && gMain.LevelSkillFull[i].bOldSelectedSate != gMain.LevelSkillFull[i].bSelected)
                {
                    if (i > 0)
                    {
                        // A level after the first is reported only when the level before it is
                        // unlocked. Otherwise the loop moves on and this level's old state stays
                        // unchanged, so it is tested again on the next call.
                        if (gMain.LevelSkillFull[i - 1].isUnlocked() == true)
                        {
                            if (gMain.LevelSkillFull[i].isUnlocked() == true)
                            {
                                gMain.LevelSkillFull[i].bOldSelectedSate = true;

                                selectedLevel = i;
                                canUnlock = false;

                                return true;
                            }
                            else
                            {
                                gMain.LevelSkillFull[i].bOldSelectedSate = true;

                                selectedLevel = i;
                                // With level 1 unlocked and level 2 locked, selecting level 2
                                // returns true with selectedLevel 2 and canUnlock true.
                                canUnlock = true;

                                return true;
                            }
                        }
                    }
                    else
                    {
                        //first level
                        if (gMain.LevelSkillFull[i].isUnlocked() == true)
                        {
                            // The first level has no previous level, so its selection is reported
                            // whether it is locked or not.
                            gMain.LevelSkillFull[i].bOldSelectedSate = true;

                            selectedLevel = i;
                            canUnlock = false;

                            return true;
                        }
                        else
                        {
                            gMain.LevelSkillFull[i].bOldSelectedSate = true;

                            selectedLevel = i;
                            canUnlock = true;

                            return true;
                        }
                    }
                }

            }
        }

        //haulage game mode
        if (gMain.GameMode == (int)GameMain.GameModeNum.HAULAGE)
        {
            // Same rules as the skillful loop, applied to LevelHaulage.
            for (int i = 0; i < gMain.LevelNumPerGameMode; i++)
            {
                if (gMain.LevelHaulage[i].bSelected == true && gMain.LevelHaulage[i].bOldSelectedSate != gMain.LevelHaulage[i].bSelected)
                {
                    if (i > 0)
                    {
                        if (gMain.LevelHaulage[i - 1].isUnlocked() == true)
                        {
                            if (gMain.LevelHaulage[i].isUnlocked() == true)
                            {
                                gMain.LevelHaulage[i].bOldSelectedSate = true;

                                selectedLevel = i;
                                canUnlock = false;

                                return true;
                            }
                            else
                            {
                                gMain.LevelHaulage[i].bOldSelectedSate = true;

                                selectedLevel = i;
                                canUnlock = true;

                                return true;
                            }
                        }

                    }
                    else
                    {
                        //first level
                        if (gMain.LevelHaulage[i].isUnlocked() == true)
                        {
                            gMain.LevelHaulage[i].bOldSelectedSate = true;

                            selectedLevel = i;
                            canUnlock = false;

                            return true;
                        }
                        else
                        {
                            gMain.LevelHaulage[i].bOldSelectedSate = true;

                            selectedLevel = i;
                            canUnlock = true;

                            return true;
                        }
                    }
                }

            }
        }



        // When nothing new is selected, or in a mode other than skillful and haulage,
        // selectedLevel and canUnlock keep the values the caller passed in.
        return false;
    }
	
	/// <summary>
	/// Makes selectedLevel the only selected level of the active mode and sets each old state equal
	/// to its selected flag. iSSelectedLevel then sees no new selection until the player picks
	/// again. A value outside 0 to LevelNumPerGameMode-1, such as -1, clears every level.
	/// </summary>
	private void SetUnSelectState(int selectedLevel)
    {
        //skilfull game mode
        if (gMain.GameMode == (int)GameMain.GameModeNum.SKILLFULL)
        {
            for (int i = 0; i < gMain.LevelNumPerGameMode; i++)
            {
                if (i != selectedLevel)
                {
                    gMain.LevelSkillFull[i].bSelected = false;
                    gMain.LevelSkillFull[i].bOldSelectedSate = false;
                }
                else
                {
                    gMain.LevelSkillFull[i].bSelected = true;
                    gMain.LevelSkillFull[i].bOldSelectedSate = true;
                }
            }
        }

        //haulage game mode
        if (gMain.GameMode == (int)GameMain.GameModeNum.HAULAGE)
        {
            for (int i = 0; i < gMain.LevelNumPerGameMode; i++)
            {
                if (i != selectedLevel)
                {
                    gMain.LevelHaulage[i].bSelected = false;
                    gMain.LevelHaulage[i].bOldSelectedSate = false;
                }
                else
                {
                    gMain.LevelHaulage[i].bSelected = true;
                    gMain.LevelHaulage[i].bOldSelectedSate = true;
                }
            }
        }
    }
	
	/// <summary>
	/// Returns the price of the unlock-all package for the active mode and writes the number of
	/// tractor purchases it includes into buyedTraktor. Stars are not read here; only unowned
	/// tractors and locked levels add to the sum.
	/// </summary>
	private int countLockedAndMax2StarLevel(ref int buyedTraktor)
    {
        int neededCoins = 0;
		buyedTraktor = 0;
		int lastTraktor = 0;
		
        //skilfull game mode
        if (gMain.GameMode == (int)GameMain.GameModeNum.SKILLFULL)
        {
            for (int i = 0; i < gMain.LevelNumPerGameMode; i++)
            {
                int neededTractor = gMain.LevelSkillFull[i].GetLevelNeedTractor();
				if (gMain.buyedTractor[neededTractor - 1] == 0)
				{
					// lastTraktor holds the tractor counted most recently, so consecutive levels
					// needing the same unowned tractor add its price once. For needed tractors 2,
					// 2, 3 with none owned, the prices of tractors 2 and 3 are added and
					// buyedTraktor becomes 2.
					if (lastTraktor != neededTractor)
					{
						//add tractor price to needed coins
						neededCoins = neededCoins + gMain.Traktors[neededTractor - 1].iPrice;
						lastTraktor = neededTractor;
						buyedTraktor = buyedTraktor + 1;
					}
				}
				
				if (gMain.LevelSkillFull[i].isUnlocked() == false)
				{
					// Each locked level adds 10000, the same amount ShowLevelUnlockWindow charges
					// to quick-unlock one level.
					neededCoins = neededCoins + 10000;
				}
            }
        }

        //haulage game mode
        if (gMain.GameMode == (int)GameMain.GameModeNum.HAULAGE)
        {
            for (int i = 0; i < gMain.LevelNumPerGameMode; i++)
            {
                {
                    int neededTractor = gMain.LevelHaulage[i].GetLevelNeedTractor();
					if (gMain.buyedTractor[neededTractor - 1] == 0)
					{
						if (lastTraktor != neededTractor)
						{
							//add tractor price to needed coins
							neededCoins = neededCoins + gMain.Traktors[neededTractor - 1].iPrice;
                            lastTraktor = neededTractor;
							buyedTraktor = buyedTraktor + 1;
						}
					}
					
					if (gMain.LevelHaulage[i].isUnlocked() == false)
					{
						neededCoins = neededCoins + 10000;
					}

                }
            }
        }
		
		
		// A fixed 600000 is added in every mode, so a mode with nothing left to buy still costs
		// 600000. With tractors priced 40,000 and 60,000 and one locked level, the result is
		// 40,000 + 60,000 + 10,000 + 600,000 = 710,000.
		neededCoins = neededCoins + 600000;
        return neededCoins;
    }
	
	/// <summary>
	/// Keeps the three mode toggles and gMain.GameMode in step, playing the button sound on each
	/// change. A toggle switched on for an inactive mode makes that mode active and clears the
	/// other two toggles.
	/// </summary>
	private void UpdateGameModeSelection()
	{
		
        //skilfull game mode
        if (bSkilfullSelected == true && gMain.GameMode != (int)GameMain.GameModeNum.SKILLFULL)
		{
			// This block clears the other toggles before they are tested. If two toggles are on
			// and neither mode is active, the mode tested first wins, in the order skillful,
			// haulage, practice.
			gMain.GameMode = (int)GameMain.GameModeNum.SKILLFULL;
			bHaulageSelected = false;
			bPracticeSelected = false;
            ButtonSound.PlayOneShot(ButtonSound.clip);
		}

        //haulage game mode
        if (bHaulageSelected == true && gMain.GameMode != (int)GameMain.GameModeNum.HAULAGE)
		{
			gMain.GameMode = (int)GameMain.GameModeNum.HAULAGE;
			bSkilfullSelected = false;
			bPracticeSelected = false;
            ButtonSound.PlayOneShot(ButtonSound.clip);
		}

        //practice game mode
        if (bPracticeSelected == true && gMain.GameMode != (int)GameMain.GameModeNum.PRACTICE)
        {
            gMain.GameMode = (int)GameMain.GameModeNum.PRACTICE;
            bSkilfullSelected = false;
            bHaulageSelected = false;
            ButtonSound.PlayOneShot(ButtonSound.clip);
        }

        // Unchecking the active practice toggle re-checks it, so exactly one mode stays selected.
        // The same applies to haulage and skillful below.
        if (bPracticeSelected == false && gMain.GameMode == (int)GameMain.GameModeNum.PRACTICE)
        {
            bPracticeSelected = true;
            ButtonSound.PlayOneShot(ButtonSound.clip);
        }

        if (bHaulageSelected == false && gMain.GameMode == (int)GameMain.GameModeNum.HAULAGE)
        {
            bHaulageSelected = true;
            ButtonSound.PlayOneShot(ButtonSound.clip);
        }

        if (bSkilfullSelected == false && gMain.GameMode == (int)GameMain.GameModeNum.SKILLFULL)
        {
            bSkilfullSelected = true;
            ButtonSound.PlayOneShot(ButtonSound.clip);
        }
	}
}
