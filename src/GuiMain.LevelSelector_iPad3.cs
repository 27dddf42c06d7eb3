/*
 * Draws the level-selection screen of the play menu with Unity's immediate-mode GUI, together with
 * two pop-up windows: a paid unlock for one level and a paid unlock of all levels. Each method
 * runs on every GUI pass, and a button press acts only on the pass where GUI.Button or GUI.Toggle
 * reports it. Screens are changed through the shared stateManager array: moving forward writes the
 * new state at stateIndex + 1, going back lowers stateIndex, and gMain.GameState is set to
 * whatever entry stateIndex then points at, with gMain.OldState holding the one just left. The
 * flags bShowLevelUnlockMessageWindow and bNotEnoughCoins are shared by these methods and pick
 * which window and which message each pass draws.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public partial class GuiMain : MonoBehaviour
{
    /// <summary>
    /// Picture elements are drawn by clipping: a group of tile size is opened, and a 1024-square
    /// style is drawn inside it at a negative offset, so only one cell of that image is visible.
    /// While bShowLevelUnlockMessageWindow is set, the haulage tiles, the mode description and the
    /// Back, Next and unlock-all buttons are not drawn. The mode icon and title are still drawn,
    /// and the unlock window appears in their place.
    /// </summary>
    private void PlayScreenLevelSelector_iPad3()
    {
        //Selection group left
        int yoffset = 300;
        if (gMain.GameMode == (int)GameMain.GameModeNum.HAULAGE)
        {
            // The group clips the mode icon out of the sprite style. Practice mode uses the same
            // group with a different vertical offset, -614 instead of -417.
            GUI.BeginGroup(new Rect(guioffsetx + aspectx * 66, yoffset + aspecty * 223, aspectx * 215, aspecty * 89));
            GUI.Label(new Rect(aspectx * -15, aspecty * -417, aspectx * 1024, aspecty * 1024), "", MenuGuiSkin2.customStyles[0]);
            GUI.EndGroup();
            // Changing the Label style of the skin here affects every later label drawn with this
            // skin on the same pass. That is why each block sets the color and alignment again
            // before drawing its text.
            GUI.skin = GarageMenuFontSkin40;
            var FontStyle = GUI.skin.GetStyle("Label");
            FontStyle.normal.textColor = new Color32(238, 251, 66, 255);
            FontStyle.alignment = TextAnchor.MiddleCenter;
            GUI.Label(new Rect(guioffsetx + aspectx * 66, yoffset + aspecty * 190, aspectx * 215, aspecty * 32), gMain.GameModeNames[(int)GameMain.GameModeNum.HAULAGE]);
            int levelIndex = 0;
            if(!bShowLevelUnlockMessageWindow)
            {
                // Fifteen level tiles in 3 rows of 5, so LevelHaulage must hold at least 15
                // entries. levelIndex walks the levels in row order: the tile in row y and column i shows
                // level y*5 + i.
                for (int y = 0; y < 3; y++)
                {
                    for (int i = 0; i < 5; i++)
                    {
                        // The selection state is stored before the toggle runs, so a change made
                        // on this pass can be detected afterwards.
                        bool lastToggle = gMain.LevelHaulage[levelIndex].bSelected;
                        if (gMain.LevelHaulage[levelIndex].isUnlocked())
                        {
                            // The star count chooses which cell of the sprite the toggle shows: 0
                            // to 3 stars use x offsets -722, -645, -568 and -493. An unlocked
                            // level whose star count is outside 0 to 3 matches no case, and no
                            // tile is drawn for it.
                            switch (gMain.LevelHaulage[levelIndex].GetStarNum())
                            {
                                case 0:
                                    // Tile position example: for column i = 2 in row y = 1
                                    // (levelIndex 7), the tile sits at guioffsetx + aspectx*(302 +
                                    // 160) and yoffset + aspecty*(172 + 66). Each tile is 63 units
                                    // square, in steps of 80 across and 66 down.
                                    GUI.BeginGroup(new Rect(guioffsetx + aspectx * 302 + i * (aspectx * 80f), yoffset + aspecty * 172 + y * (aspecty * 66f), aspectx * 63, aspecty * 63));
                                    gMain.LevelHaulage[levelIndex].bSelected = GUI.Toggle(new Rect(aspectx * -722, aspecty * -72, aspectx * 1024, aspecty * 1024), gMain.LevelHaulage[levelIndex].bSelected, "", MenuGuiSkin2.customStyles[1]);
                                    GUI.skin = MainMenuFont48;
                                    var LevelNumStyle = GUI.skin.GetStyle("Label");
                                    LevelNumStyle.normal.textColor = new Color32(255, 255, 255, 255);
                                    LevelNumStyle.alignment = TextAnchor.MiddleCenter;
                                    GUI.Label(new Rect(aspectx * 0, aspecty * 11, aspectx * 63, aspecty * 63), Convert.ToString(gMain.LevelHaulage[levelIndex].GetLevelNum()));
                                    GUI.EndGroup();
                                    break;

                                case 1:
                                    GUI.BeginGroup(new Rect(guioffsetx + aspectx * 302 + i * (aspectx * 80f), yoffset + aspecty * 172 + y * (aspecty * 66f), aspectx * 63, aspecty * 63));
                                    gMain.LevelHaulage[levelIndex].bSelected = GUI.Toggle(new Rect(aspectx * -645, aspecty * -72, aspectx * 1024, aspecty * 1024), gMain.LevelHaulage[levelIndex].bSelected, "", MenuGuiSkin2.customStyles[1]);
                                    GUI.skin = MainMenuFont48;
                                    var Level1NumStyle = GUI.skin.GetStyle("Label");
                                    Level1NumStyle.normal.textColor = new Color32(255, 255, 255, 255);
                                    Level1NumStyle.alignment = TextAnchor.MiddleCenter;
                                    GUI.Label(new Rect(aspectx * 0, aspecty * 11, aspectx * 63, aspecty * 63), Convert.ToString(gMain.LevelHaulage[levelIndex].GetLevelNum()));
                                    GUI.EndGroup();
                                    break;

                                case 2:
                                    GUI.BeginGroup(new Rect(guioffsetx + aspectx * 302 + i * (aspectx * 80f), yoffset + aspecty * 172 + y * (aspecty * 66f), aspectx * 63, aspecty * 63));
                                    gMain.LevelHaulage[levelIndex].bSelected = GUI.Toggle(new Rect(aspectx * -568, aspecty * -72, aspectx * 1024, aspecty * 1024), gMain.LevelHaulage[levelIndex].bSelected, "", MenuGuiSkin2.customStyles[1]);
                                    GUI.skin = MainMenuFont48;
                                    var Level2NumStyle = GUI.skin.GetStyle("Label");
                                    Level2NumStyle.normal.textColor = new Color32(255, 255, 255, 255);
                                    Level2NumStyle.alignment = TextAnchor.MiddleCenter;
                                    GUI.Label(new Rect(aspectx * 0, aspecty * 11, aspectx * 63, aspecty * 63), Convert.ToString(gMain.LevelHaulage[levelIndex].GetLevelNum()));
                                    GUI.EndGroup();
                                    break;

                                case 3:
                                    GUI.BeginGroup(new Rect(guioffsetx + aspectx * 302 + i * (aspectx * 80f), yoffset + aspecty * 172 + y * (aspecty * 66f), aspectx * 63, aspecty * 63));
                                    gMain.LevelHaulage[levelIndex].bSelected = GUI.Toggle(new Rect(aspectx * -493, aspecty * -72, aspectx * 1024, aspecty * 1024), gMain.LevelHaulage[levelIndex].bSelected, "", MenuGuiSkin2.customStyles[1]);
                                    GUI.skin = MainMenuFont48;
                                    var Level3NumStyle = GUI.skin.GetStyle("Label");
                                    Level3NumStyle.normal.textColor = new Color32(255, 255, 255, 255);
                                    Level3NumStyle.alignment = TextAnchor.MiddleCenter;
                                    GUI.Label(new Rect(aspectx * 0, aspecty * 11, aspectx * 63, aspecty * 63), Convert.ToString(gMain.LevelHaulage[levelIndex].GetLevelNum()));
                                    GUI.EndGroup();
                                    break;
                            }
                        }
                        else
                        {
                            // A locked level uses the -418 cell. This is the same cell the
                            // level-unlock window shows. The toggle still changes bSelected for a
                            // locked level.
                            GUI.BeginGroup(new Rect(guioffsetx + aspectx * 302 + i * (aspectx * 80f), yoffset + aspecty * 172 + y * (aspecty * 66f), aspectx * 63, aspecty * 63));
                            gMain.LevelHaulage[levelIndex].bSelected = GUI.Toggle(new Rect(aspectx * -418, aspecty * -72, aspectx * 1024, aspecty * 1024), gMain.LevelHaulage[levelIndex].bSelected, "", MenuGuiSkin2.customStyles[1]);
                            GUI.skin = MainMenuFont48;
                            var LevelDefNumStyle = GUI.skin.GetStyle("Label");
                            LevelDefNumStyle.normal.textColor = new Color32(255, 255, 255, 255);
                            LevelDefNumStyle.alignment = TextAnchor.MiddleCenter;
                            GUI.Label(new Rect(aspectx * 0, aspecty * 11, aspectx * 63, aspecty * 63), Convert.ToString(gMain.LevelHaulage[levelIndex].GetLevelNum()));
                            GUI.EndGroup();
                        }
                        // A click sound plays only on the pass where this tile's toggle changed
                        // value.
                        if(lastToggle != gMain.LevelHaulage[levelIndex].bSelected)
                        {
                            ButtonSound.PlayOneShot(ButtonSound.clip);
                        }
                        // levelIndex advances even when no tile was drawn, so the tile-to-level
                        // mapping holds for every column.
                        levelIndex++;
                    }
                }
                // The description is drawn only while the unlock window is hidden. For haulage it
                // sits at 436; practice mode places it at 406.
                GUI.BeginGroup(new Rect(guioffsetx + aspectx * 80, yoffset + aspecty * 436, aspectx * 671, aspecty * 56), "");
                GUI.Label(new Rect(aspectx * -22, aspecty * -824, aspectx * 1024, aspecty * 1024), "", MenuGuiSkin2.customStyles[0]);
                GUI.skin = GarageMenuFontSkin40;
                FontStyle = GUI.skin.GetStyle("Label");
                FontStyle.normal.textColor = new Color32(255, 255, 255, 255);
                GUI.Label(new Rect(aspectx * 110, 0, aspectx * 471, aspecty * 56), gMain.ModeDescriptor[gMain.GameMode]);
                GUI.EndGroup();
            }
            else
            {
                // While the window is open it replaces the tiles and the description. Closing it
                // means clearing bShowLevelUnlockMessageWindow, which that method does on UNLOCK,
                // BUY COINS and LATER.
                ShowLevelUnlockWindow_iPad3();
            }
        }
        // Practice mode has no level tiles. It draws only its icon, its title and the description,
        // and does not depend on the unlock-window flag.
        if (gMain.GameMode == (int)GameMain.GameModeNum.PRACTICE)
        {
            GUI.BeginGroup(new Rect(guioffsetx + aspectx * 66, yoffset + aspecty * 223, aspectx * 215, aspecty * 89));
            GUI.Label(new Rect(aspectx * -15, aspecty * -614, aspectx * 1024, aspecty * 1024), "", MenuGuiSkin2.customStyles[0]);
            GUI.EndGroup();
            GUI.skin = GarageMenuFontSkin40;
            var FontStyle = GUI.skin.GetStyle("Label");
            FontStyle.normal.textColor = new Color32(238, 251, 66, 255);
            FontStyle.alignment = TextAnchor.MiddleCenter;
            GUI.Label(new Rect(guioffsetx + aspectx * 66, yoffset + aspecty * 190, aspectx * 215, aspecty * 32), gMain.GameModeNames[(int)GameMain.GameModeNum.PRACTICE]);
            GUI.BeginGroup(new Rect(guioffsetx + aspectx * 80, yoffset + aspecty * 406, aspectx * 671, aspecty * 56), "");
            GUI.Label(new Rect(aspectx * -22, aspecty * -824, aspectx * 1024, aspecty * 1024), "", MenuGuiSkin2.customStyles[0]);
            GUI.skin = GarageMenuFontSkin40;
            FontStyle = GUI.skin.GetStyle("Label");
            FontStyle.normal.textColor = new Color32(255, 255, 255, 255);
            GUI.Label(new Rect(aspectx * 110, 0, aspectx * 471, aspecty * 56), gMain.ModeDescriptor[gMain.GameMode]);
            GUI.EndGroup();
        }
        if (!bShowLevelUnlockMessageWindow)
        {
            GUI.skin = GarageMenuFontSkin40;
            GUI.BeginGroup(new Rect(guioffsetx + aspectx * 57, yoffset + aspecty * 436, aspectx * 121, aspecty * 55));
            // Back returns to the previous screen: the current state is saved as OldState,
            // stateIndex moves down one, and GameState takes the earlier entry. The entry being
            // left stays in the array.
            if (GUI.Button(new Rect(aspectx * -38, aspecty * -344, aspectx * 1024, aspecty * 1024), "", MenuGuiSkin.customStyles[1]))
            {
                ButtonSound.PlayOneShot(ButtonSound.clip);
                gMain.OldState = stateManager[stateIndex];
                stateIndex--;
                gMain.GameState = stateManager[stateIndex];
            }
            var FontStyle = GUI.skin.GetStyle("Label");
            FontStyle.normal.textColor = new Color32(255, 255, 0, 255);
            GUI.Label(new Rect(0, aspecty * 0, aspectx * 121, aspecty * 55), "Back");

            GUI.EndGroup();
            GUI.skin = GarageMenuFontSkin40;
            GUI.BeginGroup(new Rect(guioffsetx + aspectx * 683, yoffset + aspecty * 436, aspectx * 121, aspecty * 55));
            if (GUI.Button(new Rect(aspectx * -38, aspecty * -344, aspectx * 1024, aspecty * 1024), "", MenuGuiSkin.customStyles[1]))
            {
                ButtonSound.PlayOneShot(ButtonSound.clip);
                // GetLevelNeedTractor returns a 1-based tractor number, and subtracting 1 turns it
                // into an index into buyedTractor. In a mode other than SKILLFULL or HAULAGE,
                // garageSelect stays 0.
                int garageSelect = 0;
                if (gMain.GameMode == (int)GameMain.GameModeNum.SKILLFULL)
                    garageSelect = gMain.LevelSkillFull[gMain.CurrentSkillFullLevel].GetLevelNeedTractor() - 1;
                else if (gMain.GameMode == (int)GameMain.GameModeNum.HAULAGE)
                {
                    garageSelect = gMain.LevelHaulage[gMain.CurrentHaulageLevel].GetLevelNeedTractor() - 1;
                    // The start event is named with the 1-based level number and carries the star
                    // count of the level before it. For example, CurrentHaulageLevel 4 logs
                    // "delivery_level5_start_click" with the stars of index 3. The first level has
                    // no earlier level, so "0" is sent instead.
                    if (gMain.CurrentHaulageLevel > 0)
                    {
                        string prevStars = String.Format("{0}", gMain.LevelHaulage[gMain.CurrentHaulageLevel - 1].GetStarNum());
                        string eventName = String.Format("delivery_level{0}_start_click", gMain.CurrentHaulageLevel + 1);
                        Dictionary<string, string> eventParams = new Dictionary<string, string>()
                            {
                                {"prevLevelstar", prevStars}
                            };
                        FlurryAndroid.logEvent(eventName, eventParams, false);
                    }
                    else
                    {
                        string prevStars = "0";
                        string eventName = String.Format("delivery_level{0}_start_click", gMain.CurrentHaulageLevel + 1);
                        Dictionary<string, string> eventParams = new Dictionary<string, string>()
                            {
                                {"prevLevelstar", prevStars}
                            };
                        FlurryAndroid.logEvent(eventName, eventParams, false);
                    }
                }
                // A tractor counts as owned only when its buyedTractor entry equals 1. Any other
                // value sends the player to the tractor purchase screen instead of starting the
                // level.
                if (gMain.buyedTractor[garageSelect] == 1)
                {
                    gMain.SelectedCar = garageSelect;

                    // The finished and success flags are cleared before the level starts, so
                    // results from the previous run are not shown in the new one.
                    gMain.bShowTurnFinishedWindow = false;
                    gMain.bLevelFinished = false;
                    bShowSuccesWindow = false;

                    //RestartLevel
                    if (gMain.GameMode == (int)GameMain.GameModeNum.HAULAGE)
                    {
                        // Only haulage levels are restarted here; skillful levels start without
                        // this call.
                        gMain.RestartLevel();
                    }

                    // Starting a level pushes TURNDATA onto the state array one slot above the
                    // current one, overwriting whatever was stored there.
                    gMain.levelStart = true;
                    gMain.OldState = stateManager[stateIndex];
                    stateIndex++;
                    stateManager[stateIndex] = (int)GameMain.GameStates.TURNDATA;
                    gMain.GameState = stateManager[stateIndex];
                }
                else
                {
                    // The state array gets TRACTORBUY, and the analytics event names the tractor
                    // by its 1-based number. For example, garageSelect 2 gives "Traktor3".
                    gMain.OldState = stateManager[stateIndex];
                    stateIndex++;
                    stateManager[stateIndex] = (int)GameMain.GameStates.TRACTORBUY;
                    gMain.GameState = stateManager[stateIndex];
                    string traktor = String.Format("Traktor{0}", garageSelect + 1);
                    Dictionary<string, string> OpenIndividualBuyScreenTractor = new Dictionary<string, string>()
                            {
                                {"traktor", traktor}
                            };
                    FlurryAndroid.logEvent("Delivery buytractor screen", OpenIndividualBuyScreenTractor, false);
                }
            }
            FontStyle = GUI.skin.GetStyle("Label");
            FontStyle.normal.textColor = new Color32(255, 255, 0, 255);
            GUI.Label(new Rect(0, aspecty * 0, aspectx * 121, aspecty * 55), "Next");
            GUI.EndGroup();
            // The unlock-all button pushes UNLOCKALL. That button is hidden for good once a
            // purchase succeeds, because ShowUnlockAllMessageWindow_iPad3 clears
            // bShowAllUnlockButton.
            if (bShowAllUnlockButton)
            {
                GUI.BeginGroup(new Rect(guioffsetx + aspectx * 702, yoffset + aspecty * 229, aspectx * 84, aspecty * 84));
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
    /// Draws the unlock-all offer. The window has two views, the price offer and the
    /// not-enough-coins message, and bNotEnoughCoins picks which one is shown. Nothing is drawn
    /// unless the game mode is HAULAGE.
    /// </summary>
    private void ShowUnlockAllMessageWindow_iPad3()
    {
        int yoffset = 300;
        if (gMain.GameMode == (int)GameMain.GameModeNum.HAULAGE)
        {
            // tractorsIncluded starts at 4 and is passed by ref, so countLockedAndMax2StarLevel may
            // change it. The value after the call is shown as the number of tractors included.
            int tractorsIncluded = 4;
            // The price is computed again on every pass, so it always matches the current level
            // and tractor state.
            int unlockPrice = countLockedAndMax2StarLevel(ref tractorsIncluded);
            GUI.BeginGroup(new Rect(guioffsetx + aspectx * 227, yoffset + aspecty * 173, aspectx * 397, aspecty * 207));
            GUI.Label(new Rect(aspectx * 0, aspecty * 0, aspectx * 1024, aspecty * 1024), "", MenuGuiSkin2.customStyles[0]);
            GUI.EndGroup();
            GUI.skin = GarageMenuFontSkin40;
            var FontStyle = GUI.skin.GetStyle("Label");
            if (!bNotEnoughCoins)
            {
                string sGameModeText = gMain.GameModeNames[gMain.GameMode];
                FontStyle.normal.textColor = new Color32(255, 255, 255, 255);
                GUI.Label(new Rect(guioffsetx + aspectx * 290, yoffset + aspecty * 175, aspectx * 287, aspecty * 140), sGameModeText + "\n\nWould you like to unlock and play\nall of the levels included in the package now ?\n" + Convert.ToString(tractorsIncluded) + " new traktors included !");

                // The "{0:0,0}" format adds group separators. For example, 25000 becomes "25,000"
                // in a culture that groups with commas.
                string sCostA = string.Format("{0:0,0} FARM COINS", unlockPrice);
                FontStyle.normal.textColor = new Color32(87, 240, 85, 255);
                GUI.Label(new Rect(guioffsetx + aspectx * 290, yoffset + aspecty * 300, aspectx * 287, aspecty * 50), sCostA);

                if (GUI.Button(new Rect(guioffsetx + aspectx * 542, yoffset + aspecty * 340, aspectx * 100, aspecty * 30), "YES", MenuGuiSkin2Ipad3.customStyles[0]))
                {
                    ButtonSound.PlayOneShot(ButtonSound.clip);
                    // When coins are short, nothing is spent. Only the flag is set, so the next
                    // pass shows the not-enough-coins view.
                    if (gMain.CoinNum < unlockPrice)
                    {
                        bNotEnoughCoins = true;
                    }
                    else
                    {
                        // Coins are spent before everything is unlocked. The window then closes by
                        // stepping stateIndex back to the screen that pushed UNLOCKALL.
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
                // LATER closes the window the same way Back does and resets bNotEnoughCoins, so
                // the next time the window opens it starts on the offer view.
                if (GUI.Button(new Rect(guioffsetx + aspectx * 257, yoffset + aspecty * 340, aspectx * 100, aspecty * 30), "LATER", MenuGuiSkin2Ipad3.customStyles[0]))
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
                string sMessageA = "Not enough coins";
                FontStyle.normal.textColor = new Color32(255, 255, 255, 255);
                GUI.Label(new Rect(guioffsetx + aspectx * 290, yoffset + aspecty * 169, aspectx * 287, aspecty * 140), sMessageA + "\n\n\nOooops! You need more coins to unlock this package!");
                // BUY COINS pushes BUYSTATE above the unlock-all state instead of replacing it.
                // Each exit clears bNotEnoughCoins, because the level-unlock window reads the same
                // flag.
                if (GUI.Button(new Rect(guioffsetx + aspectx * 257, yoffset + aspecty * 330, aspectx * 100, aspecty * 30), "BUY COINS", MenuGuiSkin2Ipad3.customStyles[0]))
                {
                    ButtonSound.PlayOneShot(ButtonSound.clip);
                    gMain.OldState = stateManager[stateIndex];
                    stateIndex++;
                    stateManager[stateIndex] = (int)GameMain.GameStates.BUYSTATE;
                    gMain.GameState = stateManager[stateIndex];
                    bNotEnoughCoins = false;
                }
                if (GUI.Button(new Rect(guioffsetx + aspectx * 482, yoffset + aspecty * 330, aspectx * 100, aspecty * 30), "LATER", MenuGuiSkin2Ipad3.customStyles[0]))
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
    /// Draws the window offering a paid unlock of the level at index iCanUnlockLevelNum. The window
    /// is an overlay controlled only by bShowLevelUnlockMessageWindow; it does not change
    /// stateManager except through BUY COINS.
    /// </summary>
    private void ShowLevelUnlockWindow_iPad3()
    {
        int yoffset = 300;
        GUI.BeginGroup(new Rect(guioffsetx + aspectx * 290, yoffset + aspecty * 163, aspectx * 397, aspecty * 207));
        GUI.Label(new Rect(aspectx * 0, aspecty * 0, aspectx * 1024, aspecty * 1024), "", MenuGuiSkin2.customStyles[0]);
        GUI.EndGroup();
        GUI.skin = GarageMenuFontSkin40;
        var FontStyle = GUI.skin.GetStyle("Label");

        // The locked-tile cell (-418) is shown with the level's 1-based number. For example,
        // iCanUnlockLevelNum 6 is displayed as 7.
        GUI.BeginGroup(new Rect(guioffsetx + aspectx * 462, yoffset + aspecty * 182, aspectx * 63, aspecty * 63));
        GUI.Label(new Rect(aspectx * -418, aspecty * -72, aspectx * 1024, aspecty * 1024), "", MenuGuiSkin2.customStyles[0]);
        GUI.skin = MainMenuFont48;
        var LevelNumStyle = GUI.skin.GetStyle("Label");
        LevelNumStyle.normal.textColor = new Color32(255, 255, 255, 255);
        LevelNumStyle.alignment = TextAnchor.MiddleCenter;
        GUI.Label(new Rect(aspectx * 0, aspecty * 7, aspectx * 63, aspecty * 63), Convert.ToString(iCanUnlockLevelNum + 1));
        GUI.EndGroup();
        GUI.skin = GarageMenuFontSkin40;
        FontStyle = GUI.skin.GetStyle("Label");
        if (!bNotEnoughCoins)
        {
            GUI.skin = GarageMenuFontSkin40;
            FontStyle = GUI.skin.GetStyle("Label");
            FontStyle.normal.textColor = new Color32(255, 255, 255, 255);
            GUI.Label(new Rect(guioffsetx + aspectx * 290, yoffset + aspecty * 220, aspectx * 390, aspecty * 140), "You need to reach at least 2 stars on the previous level to unlock the new one for free. Or a quick unlock is aviable for 10.000 coins.");
            GUI.skin = GarageMenuFontSkin40;
            FontStyle = GUI.skin.GetStyle("Label");
            if (GUI.Button(new Rect(guioffsetx + aspectx * 582, yoffset + aspecty * 340, aspectx * 100, aspecty * 30), "UNLOCK", MenuGuiSkin2Ipad3.customStyles[0]))
            {
                ButtonSound.PlayOneShot(ButtonSound.clip);
                // The quick unlock costs a fixed 10000 coins, the same amount quoted in the text
                // above.
                if (gMain.CoinNum < 10000)
                {
                    bNotEnoughCoins = true;
                }
                else
                {
                    // On a successful payment, the window closes and the level at
                    // iCanUnlockLevelNum is unlocked in the list for the current mode. That level
                    // also becomes the current level, so Next on the selector starts it directly.
                    // The player stays on the selector screen.
                    gMain.SpendTapPoints(10000);
                    bShowLevelUnlockMessageWindow = false;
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

            if (GUI.Button(new Rect(guioffsetx + aspectx * 320, yoffset + aspecty * 340, aspectx * 100, aspecty * 30), "LATER", MenuGuiSkin2Ipad3.customStyles[0]))
            {
                ButtonSound.PlayOneShot(ButtonSound.clip);
                bShowLevelUnlockMessageWindow = false;
                bNotEnoughCoins = false;
            }
        }
        else
        {
            GUI.skin = GarageMenuFontSkin40;
            FontStyle = GUI.skin.GetStyle("Label");
            FontStyle.normal.textColor = new Color32(255, 255, 255, 255);
            GUI.Label(new Rect(guioffsetx + aspectx * 290, yoffset + aspecty * 220, aspectx * 390, aspecty * 140), "Unfortunately you don't have enough coins for a quick unlock process to play this level.");
            GUI.skin = GarageMenuFontSkin40;
            FontStyle = GUI.skin.GetStyle("Label");
            // BUY COINS closes this overlay and pushes BUYSTATE. When the player comes back from
            // the shop, the selector shows the tiles again rather than this window.
            if (GUI.Button(new Rect(guioffsetx + aspectx * 572, yoffset + aspecty * 330, aspectx * 100, aspecty * 30), "BUY COINS", MenuGuiSkin2Ipad3.customStyles[0]))
            {
                ButtonSound.PlayOneShot(ButtonSound.clip);
                gMain.OldState = stateManager[stateIndex];
                stateIndex++;
                stateManager[stateIndex] = (int)GameMain.GameStates.BUYSTATE;
                gMain.GameState = stateManager[stateIndex];
                bNotEnoughCoins = false;
                bShowLevelUnlockMessageWindow = false;
            }
            // LATER only clears both flags. The level stays locked, and the tiles return on the
            // next pass.
            if (GUI.Button(new Rect(guioffsetx + aspectx * 315, yoffset + aspecty * 330, aspectx * 100, aspecty * 30), "LATER", MenuGuiSkin2Ipad3.customStyles[0]))
            {
                ButtonSound.PlayOneShot(ButtonSound.clip);
                bShowLevelUnlockMessageWindow = false;
                bNotEnoughCoins = false;
            }
        }
    }
}
