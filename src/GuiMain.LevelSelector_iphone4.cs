/*
 * Draws the iPhone 4 layout of the level-select screen and its two coin-unlock dialogs with
 * Unity's immediate-mode GUI, so each method runs on every GUI pass and draws and reacts to clicks
 * in the same call. PlayScreenLevelSelector_iphone4 shows a 3-by-5 grid of level toggles for
 * haulage mode. While bShowLevelUnlockMessageWindow is set, it hands the middle area to
 * ShowLevelUnlockWindow_iphone4 instead. Screen changes go through a shared state stack:
 * stateManager[stateIndex] is the current state, a push increments stateIndex and writes the new
 * state, a pop decrements it, and gMain.OldState and gMain.GameState are updated each time.
 * bNotEnoughCoins is shared by both dialogs and switches each into its shortage view.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public partial class GuiMain : MonoBehaviour {

    private void PlayScreenLevelSelector_iphone4()
    {
        // Vertical base offset for every element below, scaled with aspecty; for example aspecty
        // 1.5 gives (int)150. DeviceID 5 ignores the scale and uses a fixed 125, while the other
        // coordinates in this method are still multiplied by aspecty.
        int PositionY = (int)(100 * aspecty);
        if (DeviceID == 5)
            PositionY = 125;

        if (gMain.GameMode == (int)GameMain.GameModeNum.HAULAGE)
        {
            // The heading group clips the 1024-square label so only a 215 by 89 window of the
            // customStyles[0] image shows; the negative offset chooses which part of it lands in
            // that window.
            GUI.BeginGroup(new Rect(guioffsetx + aspectx * 66, PositionY + aspecty * 223, aspectx * 215, aspecty * 89));
            GUI.Label(new Rect(aspectx * -15, aspecty * -417, aspectx * 1024, aspecty * 1024), string.Empty, MenuGuiSkin2.customStyles[0]);
            GUI.EndGroup();
     
            // GetStyle returns the skin's own Label style, so setting its colour and alignment
            // changes that skin for every later label drawn with it, in this pass and in later
            // ones.
            GUI.skin = MainMenuFont18;
            GUIStyle labelStyle = GUI.skin.GetStyle("Label");
            labelStyle.normal.textColor = new Color32(255, 255, 0, 255);
            labelStyle.alignment = TextAnchor.MiddleCenter;
            GUI.Label(new Rect(guioffsetx + aspectx * 66, PositionY + aspecty * 190, aspectx * 215, aspecty * 32), gMain.GameModeNames[(int)GameMain.GameModeNum.HAULAGE]);
        
            // Level walks the grid row by row, so it always equals Row * 5 + Column and covers
            // indexes 0 to 14 of gMain.LevelHaulage, which must therefore hold at least 15
            // entries.
            int Level = 0;
        
            // While the unlock dialog is open, it replaces the grid and the description bar, so
            // grid toggles cannot change underneath it.
            if (!bShowLevelUnlockMessageWindow)
            {
                for (int Row = 0; Row < 3; Row++)
                {
                    for (int Column = 0; Column < 5; Column++)
                    {
                        // Kept to detect whether this pass's toggle flipped the selection, which
                        // is what plays the click sound below.
                        bool PrevSelected = gMain.LevelHaulage[Level].bSelected;

                        if (gMain.LevelHaulage[Level].isUnlocked())
                        {                            
                            // The star count picks only the image: each case shifts the
                            // 1024-square toggle by a different X offset, so another 63-square
                            // part of customStyles[1] shows through the cell's group clip. A count
                            // outside 0 to 3 matches no case, so the cell is not drawn and its
                            // bSelected keeps its value.
                            switch (gMain.LevelHaulage[Level].GetStarNum()) {
                                case 0:
                                    // Cell origin is 80 scaled units per column and 66 per row
                                    // from (302, 172); for example Row 1, Column 2 is Level 7 at
                                    // guioffsetx + aspectx * 462 and PositionY + aspecty * 238.
                                    GUI.BeginGroup(new Rect(guioffsetx + aspectx * 302 + (Column * (aspectx * 80)), PositionY + aspecty * 172 + (Row * (aspecty * 66)), aspectx * 63, aspecty * 63));
                                    // GUI.Toggle returns the new state, so writing it back to
                                    // bSelected is what stores a click; the label drawn afterwards
                                    // puts the number from GetLevelNum on top of the toggle.
                                    gMain.LevelHaulage[Level].bSelected = GUI.Toggle(new Rect(aspectx * -722, aspecty * -72, aspectx * 1024, aspecty * 1024), gMain.LevelHaulage[Level].bSelected, "", MenuGuiSkin2.customStyles[1]);
                    
                                    GUI.skin = GarageMenuFontSkin24;
                                    GUIStyle LevelStyle = GUI.skin.GetStyle("Label");
                                    LevelStyle.normal.textColor = new Color32(255, 255, 255, 255);
                                    LevelStyle.alignment = TextAnchor.MiddleCenter;
                                    GUI.Label(new Rect(aspectx * 0, aspecty * 4, aspectx * 63, aspecty * 63), Convert.ToString(gMain.LevelHaulage[Level].GetLevelNum()));
                                    GUI.EndGroup();
                                    break;
                
                                case 1:
                                    GUI.BeginGroup(new Rect(guioffsetx + aspectx * 302 + (Column * (aspectx * 80)), PositionY + aspecty * 172 + (Row * (aspecty * 66)), aspectx * 63, aspecty * 63));
                                    gMain.LevelHaulage[Level].bSelected = GUI.Toggle(new Rect(aspectx * -645, aspecty * -72, aspectx * 1024, aspecty * 1024), gMain.LevelHaulage[Level].bSelected, "", MenuGuiSkin2.customStyles[1]);
                    
                                    GUI.skin = GarageMenuFontSkin24;
                                    LevelStyle = GUI.skin.GetStyle("Label");
                                    LevelStyle.normal.textColor = new Color32(255, 255, 255, 255);
                                    LevelStyle.alignment = TextAnchor.MiddleCenter;
                                    GUI.Label(new Rect(aspectx * 0, aspecty * 4, aspectx * 63, aspecty * 63), Convert.ToString(gMain.LevelHaulage[Level].GetLevelNum()));
                                    GUI.EndGroup();
                                    break;
                
                                case 2:
                                    GUI.BeginGroup(new Rect(guioffsetx + aspectx * 302 + (Column * (aspectx * 80)), PositionY + aspecty * 172 + (Row * (aspecty * 66)), aspectx * 63, aspecty * 63));
                                    gMain.LevelHaulage[Level].bSelected = GUI.Toggle(new Rect(aspectx * -568, aspecty * -72, aspectx * 1024, aspecty * 1024), gMain.LevelHaulage[Level].bSelected, "", MenuGuiSkin2.customStyles[1]);
                    
                                    GUI.skin = GarageMenuFontSkin24;
                                    LevelStyle = GUI.skin.GetStyle("Label");
                                    LevelStyle.normal.textColor = new Color32(255, 255, 255, 255);
                                    LevelStyle.alignment = TextAnchor.MiddleCenter;
                                    GUI.Label(new Rect(aspectx * 0, aspecty * 4, aspectx * 63, aspecty * 63), Convert.ToString(gMain.LevelHaulage[Level].GetLevelNum()));
                                    GUI.EndGroup();
                                    break;

                                case 3:
                                    GUI.BeginGroup(new Rect(guioffsetx + aspectx * 302 + (Column * (aspectx * 80)), PositionY + aspecty * 172 + (Row * (aspecty * 66)), aspectx * 63, aspecty * 63));
                                    gMain.LevelHaulage[Level].bSelected = GUI.Toggle(new Rect(aspectx * -493, aspecty * -72, aspectx * 1024, aspecty * 1024), gMain.LevelHaulage[Level].bSelected, "", MenuGuiSkin2.customStyles[1]);
                    
                                    GUI.skin = GarageMenuFontSkin24;
                                    LevelStyle = GUI.skin.GetStyle("Label");
                                    LevelStyle.normal.textColor = new Color32(255, 255, 255, 255);
                                    LevelStyle.alignment = TextAnchor.MiddleCenter;
                                    GUI.Label(new Rect(aspectx * 0, aspecty * 4, aspectx * 63, aspecty * 63), Convert.ToString(gMain.LevelHaulage[Level].GetLevelNum()));
                                    GUI.EndGroup();
                                    break;
                                            
                            };

                        }
                        else
                        {
                            // Locked levels still get a working toggle and number, only with the
                            // locked image offset; the same offset is reused for the badge in
                            // ShowLevelUnlockWindow_iphone4.
                            GUI.BeginGroup(new Rect(guioffsetx + aspectx * 302 + (Column * (aspectx * 80)), PositionY + aspecty * 172 + (Row * (aspecty * 66)), aspectx * 63, aspecty * 63));
                            gMain.LevelHaulage[Level].bSelected = GUI.Toggle(new Rect(aspectx * -418, aspecty * -72, aspectx * 1024, aspecty * 1024), gMain.LevelHaulage[Level].bSelected, "", MenuGuiSkin2.customStyles[1]);
    
                            GUI.skin = GarageMenuFontSkin24;
                            GUIStyle LevelStyle = GUI.skin.GetStyle("Label");
                            LevelStyle.normal.textColor = new Color32(255, 255, 255, 255);
                            LevelStyle.alignment = TextAnchor.MiddleCenter;
                            GUI.Label(new Rect(aspectx * 0, aspecty * 4, aspectx * 63, aspecty * 63), Convert.ToString(gMain.LevelHaulage[Level].GetLevelNum()));
                            GUI.EndGroup();
                        }
                        // Plays once per change, whether the level was selected or deselected.
                        if (PrevSelected != gMain.LevelHaulage[Level].bSelected)
                            ButtonSound.PlayOneShot(ButtonSound.clip);
                        Level++;

                    }
                }
        
                // Description bar under the grid, showing the text for the current mode from
                // gMain.ModeDescriptor.
                GUI.BeginGroup(new Rect(guioffsetx + aspectx * 80, PositionY + aspecty * 406, aspectx * 671, aspecty * 56), "");
                GUI.Label(new Rect(aspectx * -22, aspecty * -824, aspectx * 1024, aspecty * 1024), "", MenuGuiSkin2.customStyles[0]);
                GUI.skin = MainMenuFont16;
                labelStyle = GUI.skin.GetStyle("Label");
                labelStyle.normal.textColor = new Color32(255, 255, 255, 255);
                GUI.Label(new Rect(aspectx * 110, 0, aspectx * 471, aspecty * 56), gMain.ModeDescriptor[gMain.GameMode]);
                GUI.EndGroup();
            
        
            }
            else
            {
                // The dialog takes over the middle area; closing it clears
                // bShowLevelUnlockMessageWindow, and the grid returns on the next pass.
                ShowLevelUnlockWindow_iphone4();
            }

        }//end of if(gMain.GameMode == 1)

        // Practice mode has no grid: only its heading image, title and description bar, with the
        // same geometry as the haulage heading and bar but another image offset.
        if (gMain.GameMode == (int)GameMain.GameModeNum.PRACTICE)
        {
            GUI.BeginGroup(new Rect(guioffsetx + aspectx * 66,PositionY + aspecty * 223,aspectx*215, aspecty*89));
            GUI.Label(new Rect(aspectx*-15,aspecty*-614,aspectx*1024, aspecty*1024),"", MenuGuiSkin2.customStyles[0]);
            GUI.EndGroup();

            GUI.skin = MainMenuFont18;
            GUIStyle labelStyle = GUI.skin.GetStyle("Label");
            labelStyle.normal.textColor = new Color32(238,251,66,255);
            labelStyle.alignment = TextAnchor.MiddleCenter;
            GUI.Label(new Rect(guioffsetx + aspectx*66, PositionY + aspecty*190,aspectx*215, aspecty*32), gMain.GameModeNames[(int)GameMain.GameModeNum.PRACTICE]);

            GUI.BeginGroup(new Rect(guioffsetx + aspectx * 80, PositionY + aspecty * 406, aspectx * 671, aspecty * 56), "");
            GUI.Label(new Rect(aspectx * -22, aspecty * -824, aspectx * 1024, aspecty * 1024), "", MenuGuiSkin2.customStyles[0]);
            GUI.skin = MainMenuFont16;
            labelStyle = GUI.skin.GetStyle("Label");
            labelStyle.normal.textColor = new Color32(255, 255, 255, 255);
            GUI.Label(new Rect(aspectx * 110, 0, aspectx * 471, aspecty * 56), gMain.ModeDescriptor[gMain.GameMode]);
            GUI.EndGroup();

        }

        // The Back, Next and unlock-all buttons are drawn in every mode, but they are hidden while
        // the level unlock dialog is open, so the dialog acts as modal.
        if (!bShowLevelUnlockMessageWindow)
        {
            GUI.skin = GarageMenuFontSkin20;
            GUI.BeginGroup(new Rect(guioffsetx + aspectx * 57, PositionY + aspecty * 406, aspectx * 121, aspecty * 55));
            // GUI.Button reports true only on the event that completes a click, so the state
            // change below happens once per click even though this code runs on every GUI pass.
            if (GUI.Button(new Rect(aspectx * -38, aspecty * -344, aspectx * 1024, aspecty * 1024), "", MenuGuiSkin.customStyles[1]))
            {
                ButtonSound.PlayOneShot(ButtonSound.clip);

                // Pops the state stack: the current state is saved in OldState and the entry below
                // becomes current; stateIndex must be at least 1 for stateManager[stateIndex] to
                // stay in range.
                gMain.OldState = stateManager[stateIndex];
                stateIndex--;
                gMain.GameState = stateManager[stateIndex];
            }
            GUIStyle ButtonStyle = GUI.skin.GetStyle("Label");
            ButtonStyle.normal.textColor = new Color32(255, 255, 0, 255);
            GUI.Label(new Rect(0, aspecty * 0, aspectx * 121, aspecty * 55), "Back");
            GUI.EndGroup();

            GUI.skin = GarageMenuFontSkin20;
            GUI.BeginGroup(new Rect(guioffsetx + aspectx * 683, PositionY + aspecty * 406, aspectx * 121, aspecty * 55));
            if (GUI.Button(new Rect(aspectx * -38, aspecty * -344, aspectx * 1024, aspecty * 1024), "", MenuGuiSkin.customStyles[1]))
            {
                ButtonSound.PlayOneShot(ButtonSound.clip);

                // This is a 0-based index into gMain.buyedTractor; modes other than skillfull and
                // haulage leave it at 0, so they check the first tractor.
                int BuyedTractorNum = 0;

                if (gMain.GameMode == (int)GameMain.GameModeNum.SKILLFULL)
                {
                    // GetLevelNeedTractor is treated as 1-based, so a level needing tractor 3
                    // checks index 2.
                    BuyedTractorNum = gMain.LevelSkillFull[gMain.CurrentSkillFullLevel].GetLevelNeedTractor() - 1;
                }

                if (gMain.GameMode == (int)GameMain.GameModeNum.HAULAGE)
                {
                    BuyedTractorNum = gMain.LevelHaulage[gMain.CurrentHaulageLevel].GetLevelNeedTractor() - 1;
                    
                    // Analytics for starting a haulage level: the event name holds the 1-based
                    // level, and prevLevelstar holds the stars on the level before it. For
                    // CurrentHaulageLevel 4 the event is delivery_level5_start_click with the
                    // stars of LevelHaulage[3]; the first level has no predecessor, so the else
                    // branch sends 0.
                    if (gMain.CurrentHaulageLevel > 0) {
                        string lastLevelStar = String.Format("{0}", gMain.LevelHaulage[gMain.CurrentHaulageLevel - 1].GetStarNum());
                        string pStatusText = String.Format("delivery_level{0}_start_click", gMain.CurrentHaulageLevel + 1);
                        Dictionary<string, string> flurryParams = new Dictionary<string, string>();
                        flurryParams.Add("prevLevelstar", lastLevelStar);
                        FlurryAndroid.logEvent(pStatusText, flurryParams, false);
                    }
                    else
                    {
                        string lastLevelStar = "0";
                        string pStatusText = String.Format("delivery_level{0}_start_click", gMain.CurrentHaulageLevel + 1);
                        Dictionary<string, string> flurryParams = new Dictionary<string, string>();
                        flurryParams.Add("prevLevelstar", lastLevelStar);
                        FlurryAndroid.logEvent(pStatusText, flurryParams, false);
                    }
                }

                // A value of 1 marks the needed tractor as owned; with it the level starts, and
                // without it the player is sent to the tractor shop instead.
                if (gMain.buyedTractor[BuyedTractorNum] == 1)
                {
                    // Clears the finished and success flags left from any earlier run before
                    // TURNDATA is pushed; only haulage levels are restarted.
                    gMain.SelectedCar = BuyedTractorNum;
                    gMain.bShowTurnFinishedWindow = false;
                    gMain.bLevelFinished = false;
                    bShowSuccesWindow = false;
                    if (gMain.GameMode == (int)GameMain.GameModeNum.HAULAGE)
                        gMain.RestartLevel();

                    gMain.levelStart = true;

                    // Pushes TURNDATA: stateIndex moves up one and that slot is overwritten,
                    // replacing whatever an earlier push left there; stateManager needs room for
                    // stateIndex + 1.
                    gMain.OldState = stateManager[stateIndex];
                    stateIndex++;
                    stateManager[stateIndex] = (int)GameMain.GameStates.TURNDATA;
                    gMain.GameState = stateManager[stateIndex];
                }
                else
                {
                    gMain.OldState = stateManager[stateIndex];
                    stateIndex++;
                    stateManager[stateIndex] = (int)GameMain.GameStates.TRACTORBUY;
                    gMain.GameState = stateManager[stateIndex];

                    // The tractor number sent to analytics is 1-based, so index 2 is logged as
                    // Traktor3.
                    string tractor = String.Format("Traktor{0}", BuyedTractorNum + 1);
                    Dictionary<string, string> flurryParams = new Dictionary<string, string>();
                    flurryParams.Add("traktor", tractor);
                    FlurryAndroid.logEvent("Delivery buytractor screen", flurryParams, false);
                }
            }
            ButtonStyle = GUI.skin.GetStyle("Label");
            ButtonStyle.normal.textColor = new Color32(255, 255, 0, 255);
            GUI.Label(new Rect(0, aspecty * 0, aspectx * 121, aspecty * 55), "Next");
            GUI.EndGroup();

            // Entry to the unlock-all offer: it pushes UNLOCKALL and leaves this screen.
            // bShowAllUnlockButton is cleared after a successful purchase in
            // ShowUnlockAllMessageWindow_iphone4.
            if (bShowAllUnlockButton) {
                GUI.BeginGroup(new Rect((guioffsetx + aspectx * 702), PositionY + aspecty * 229, aspectx * 84, aspecty * 84));
                if (GUI.Button(new Rect(aspectx * -414, aspecty * -572, aspectx * 1024, aspecty * 1024), "", MenuGuiSkin2.customStyles[1]))
                {
                    ButtonSound.PlayOneShot(ButtonSound.clip);

                    gMain.OldState = stateManager[stateIndex];
                    stateIndex++;
                    stateManager[stateIndex] = (int)GameMain.GameStates.UNLOCKALL;
                    gMain.GameState = stateManager[stateIndex];

                    FlurryAndroid.logEvent("delivery_unlock_all_click", false);
                }
                GUI.EndGroup();

            }
        }
    }

    /// <summary>
    /// Unlock-all offer for haulage mode; in other modes it draws nothing. Its YES and LATER
    /// buttons pop the state stack back, and BUY COINS pushes the coin shop; bNotEnoughCoins picks
    /// which of the two views is drawn and is reset on every exit.
    /// </summary>
    private void ShowUnlockAllMessageWindow_iphone4() {
        // Unlike the level selector, no DeviceID override is applied to the base offset here.
        int PositionY = (int)(100 * aspecty);
        if (gMain.GameMode == (int)GameMain.GameModeNum.HAULAGE) {
            // Passed by ref with a starting value of 4, so countLockedAndMax2StarLevel can replace
            // it before it is shown as the count of new tractors; the return value is the coin
            // price used below.
            int levelNum = 4;
            int unlockPrice = countLockedAndMax2StarLevel(ref levelNum);

            GUI.BeginGroup(new Rect(guioffsetx + aspectx * 227, PositionY + aspecty * 173, aspectx * 397, aspecty * 207));
            GUI.Label(new Rect(aspectx * 0, aspecty * 0, aspectx * 1024, aspecty * 1024), string.Empty, MenuGuiSkin2.customStyles[0]);
            GUI.EndGroup();

            GUI.skin = MainMenuFont16;
            GUIStyle labelStyle = GUI.skin.GetStyle("Label");
            labelStyle.alignment = TextAnchor.MiddleCenter;

            if (!bNotEnoughCoins) {

                string gameModeName = gMain.GameModeNames[gMain.GameMode];
                
                labelStyle.normal.textColor = new Color32(255, 255, 255, 255);
                GUI.Label(new Rect(guioffsetx + aspectx * 225, PositionY + aspecty * 175, aspectx * 400, aspecty * 140), gameModeName + "\nWould you like to unlock and play all of the levels included in the \npackage now ?\n"+Convert.ToString(levelNum)+" new traktors included !");

                // {0:0,0} groups thousands with the current culture's separator and pads to at
                // least two digits, so 25000 prints as 25,000 in an English culture and 5 as 05.
                string coinAmmountText = String.Format("{0:0,0} FARM COINS", unlockPrice);

                labelStyle.normal.textColor = new Color32(87, 240, 85, 255);
                GUI.Label(new Rect(guioffsetx + aspectx * 290, PositionY + aspecty * 300, aspectx * 287, aspecty * 50), coinAmmountText);

                if (GUI.Button(new Rect(guioffsetx + aspectx * 542, PositionY + aspecty * 340, aspectx * 100, aspecty * 50), "YES", MenuGuiSkin2.customStyles[2])) {
                    ButtonSound.PlayOneShot(ButtonSound.clip);

                    // A shortage only flips bNotEnoughCoins; the next GUI pass then draws the
                    // shortage view instead of the offer, and no coins are spent.
                    if (gMain.CoinNum < unlockPrice) {
                        bNotEnoughCoins = true;
                    }
                    else {
                        // Coins are deducted before everything is unlocked. The state stack is
                        // then popped back, and the level selector's unlock-all button stays
                        // hidden from now on.
                        gMain.SpendTapPoints(unlockPrice);
                        UnlockAllLevelAndTractor();

                        gMain.OldState = stateManager[stateIndex];
                        stateIndex--;
                        gMain.GameState = stateManager[stateIndex];

                        bNotEnoughCoins = false;
         
                        bShowAllUnlockButton = false;

                        FlurryAndroid.logEvent("unlock_all_purcased", false);

                    }
                }
                // Declining pops back without spending and clears the shortage flag, so the offer
                // view shows next time.
                if (GUI.Button(new Rect(guioffsetx + aspectx * 237, PositionY + aspecty * 340, aspectx * 100, aspecty * 50), "LATER", MenuGuiSkin2.customStyles[2])) {
                    ButtonSound.PlayOneShot(ButtonSound.clip);

                    gMain.OldState = stateManager[stateIndex];
                    stateIndex--;
                    gMain.GameState = stateManager[stateIndex];

                    bNotEnoughCoins = false;
                }
            }
            else {
                string strNotEnoughCoins = "Not enough coins";
                labelStyle.normal.textColor = new Color32(255, 255, 255, 255);
                GUI.Label(new Rect(guioffsetx + aspectx * 290, PositionY + aspecty * 169, aspectx * 287, aspecty * 140), strNotEnoughCoins + "\n\n\nOooops! You need more coins to unlock this package!");

                // Pushes the coin shop above the offer; the cleared flag means the offer, not the
                // shortage view, shows when the stack returns here.
                if (GUI.Button(new Rect(guioffsetx + aspectx * 257, PositionY + aspecty * 330, aspectx * 100, aspecty * 50), "BUY COINS", MenuGuiSkin2.customStyles[2])) {
                    ButtonSound.PlayOneShot(ButtonSound.clip);

                    gMain.OldState = stateManager[stateIndex];
                    stateIndex++;
                    stateManager[stateIndex] = (int)GameMain.GameStates.BUYSTATE;
                    gMain.GameState = stateManager[stateIndex];

                    bNotEnoughCoins = false;
                }

                // Leaves the shortage view by popping the stack, the same way the offer's LATER
                // does.
                if (GUI.Button(new Rect(guioffsetx + aspectx * 520, PositionY + aspecty * 330, aspectx * 100, aspecty * 50), "LATER", MenuGuiSkin2.customStyles[2])) {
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
    /// Dialog for unlocking the single level at iCanUnlockLevelNum for a fixed 10000 coins. Unlike
    /// the unlock-all offer, it never pops the state stack. Its buttons only clear
    /// bShowLevelUnlockMessageWindow, which returns the level selector to its grid; BUY COINS also
    /// pushes the coin shop.
    /// </summary>
    private void ShowLevelUnlockWindow_iphone4()
    {
        int PositionY = (int)(100 * aspecty);
        GUI.BeginGroup(new Rect(guioffsetx + aspectx * 290, PositionY + aspecty * 163, aspectx * 397, aspecty * 207));
        GUI.Label(new Rect(aspectx * 0, aspecty * 0, aspectx * 1024, aspecty * 1024), string.Empty, MenuGuiSkin2.customStyles[0]);
        GUI.EndGroup();

        GUI.skin = MainMenuFont16;
        GUIStyle labelStyle = GUI.skin.GetStyle("Label");
        labelStyle.alignment = TextAnchor.MiddleCenter;

        // Badge showing the level on offer, with the same image offset as a locked grid cell and
        // the 1-based number iCanUnlockLevelNum + 1.
        GUI.BeginGroup(new Rect(guioffsetx + aspectx * 462, PositionY + aspecty * 172, aspectx * 63, aspecty * 63));
        GUI.Label(new Rect(aspectx * -418, aspecty * -72, aspectx * 1024, aspecty * 1024), string.Empty, MenuGuiSkin2.customStyles[0]);

        GUI.skin = MainMenuFont18;
        GUIStyle LevelStyle = GUI.skin.GetStyle("Label");
        LevelStyle.normal.textColor = new Color32(255, 255, 255, 255);
        LevelStyle.alignment = TextAnchor.MiddleCenter;
        GUI.Label(new Rect(aspectx * 0, aspecty * 8, aspectx * 63, aspecty * 63), Convert.ToString(iCanUnlockLevelNum + 1));
        GUI.EndGroup();

        GUI.skin = MainMenuFont16;
        labelStyle = GUI.skin.GetStyle("Label");

        if (!bNotEnoughCoins)
        {
            GUI.skin = MainMenuFont16;
            labelStyle = GUI.skin.GetStyle("Label");
            labelStyle.alignment = TextAnchor.MiddleCenter;
            labelStyle.normal.textColor = new Color32(255, 255, 255, 255);

            GUI.Label(new Rect(guioffsetx + aspectx * 295, PositionY + aspecty * 225, aspectx * 380, aspecty * 140), "You need to reach at least 2 stars on the previous level to unlock the new one for free. Or a quick unlock is aviable for 10.000 coins.");

            GUI.skin = MainMenuFont18;
            labelStyle = GUI.skin.GetStyle("Label");
            labelStyle.alignment = TextAnchor.MiddleCenter;

            labelStyle = GUI.skin.GetStyle("Label");

            if (GUI.Button(new Rect(guioffsetx + aspectx * 582, PositionY + aspecty * 330, aspectx * 100, aspecty * 50), "UNLOCK", MenuGuiSkin2.customStyles[2]))
            {
                ButtonSound.PlayOneShot(ButtonSound.clip);

                // The price is checked and spent as a literal 10000, matching the amount named in
                // the text above, so all three must change together.
                if (gMain.CoinNum < 10000)
                {
                    bNotEnoughCoins = true;
                }
                else
                {
                    gMain.SpendTapPoints(10000);
                    bShowLevelUnlockMessageWindow = false;
                    // Both modes are handled, so the same dialog serves skillfull levels. The
                    // unlocked level also becomes the current one, which the Next button's tractor
                    // check then reads.
                    if (gMain.GameMode == (int)GameMain.GameModeNum.SKILLFULL)
                    {
                        gMain.LevelSkillFull[iCanUnlockLevelNum].SetUnlockState(true);
                        gMain.CurrentSkillFullLevel = iCanUnlockLevelNum;
                    }

                    if (gMain.GameMode == (int)GameMain.GameModeNum.HAULAGE)
                    {
                        gMain.LevelHaulage[iCanUnlockLevelNum].SetUnlockState(true);
                        gMain.CurrentHaulageLevel = iCanUnlockLevelNum;
                    }
                    bNotEnoughCoins = false;
                }
            }

            // Closes the dialog without spending; the level stays locked and the grid shows again
            // on the next pass.
            if (GUI.Button(new Rect(guioffsetx + aspectx * 300, PositionY + aspecty * 330, aspectx * 100, aspecty * 50), "LATER", MenuGuiSkin2.customStyles[2]))
            {
                ButtonSound.PlayOneShot(ButtonSound.clip);

                bShowLevelUnlockMessageWindow = false;
                bNotEnoughCoins = false;
            }
        
        }
        else
        {
            GUI.skin = MainMenuFont16;
            labelStyle = GUI.skin.GetStyle("Label");
            labelStyle.alignment = TextAnchor.MiddleCenter;
            labelStyle.normal.textColor = new Color32(255, 255, 255, 255);

            GUI.Label(new Rect(guioffsetx + aspectx * 295, PositionY + aspecty * 220, aspectx * 380, aspecty * 140),"Unfortunately you don't have enough coins for a quick unlock process to play this level.");

            GUI.skin = MainMenuFont18;
            labelStyle = GUI.skin.GetStyle("Label");

            // Clears the dialog flag as well as pushing the shop, so on return the selector shows
            // its grid instead of this shortage view.
            if (GUI.Button(new Rect(guioffsetx + aspectx * 572, PositionY + aspecty * 330, aspectx * 100, aspecty * 50), "BUY COINS", MenuGuiSkin2.customStyles[2]))
            {
                ButtonSound.PlayOneShot(ButtonSound.clip);

                gMain.OldState = stateManager[stateIndex];
                stateIndex++;
                stateManager[stateIndex] = (int)GameMain.GameStates.BUYSTATE;
                gMain.GameState = stateManager[stateIndex];

                bNotEnoughCoins = false;
                bShowLevelUnlockMessageWindow = false;
            }

            // Closes the shortage view without changing state; the level stays locked and the
            // shortage flag is reset for the next attempt.
            if (GUI.Button(new Rect(guioffsetx + aspectx * 315, PositionY + aspecty * 330, aspectx * 100, aspecty * 50), "LATER", MenuGuiSkin2.customStyles[2]))
            {
                ButtonSound.PlayOneShot(ButtonSound.clip);

                bShowLevelUnlockMessageWindow = false;
                bNotEnoughCoins = false;
            }
        
        }

    }

}
