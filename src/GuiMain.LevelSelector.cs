/*
 * Draws the level-selection screen for the current game mode with Unity's immediate-mode GUI and
 * turns its clicks into state changes. For the skill and haulage modes it lays out a 3-by-5 grid
 * of level tiles, each cut from a large texture atlas by a clipping group and chosen by the
 * level's lock state and star count; practice mode shows only its header and description. The Back
 * and Next buttons move through the stack held in stateManager and stateIndex and copy the result
 * into gMain.GameState. Next either starts the level or first routes to the tractor purchase
 * screen, depending on gMain.buyedTractor. While bShowLevelUnlockMessageWindow is set, the unlock
 * window replaces the grid and all buttons.
 */
using System;
using System.Linq;
using UnityEngine;

public partial class GuiMain : MonoBehaviour
{
    /// <summary>
    /// Immediate-mode GUI draws and reads input in the same calls, so every time this runs it
    /// rebuilds the whole screen and writes any toggle or button result straight into gMain and the
    /// state stack. The three mode blocks are separate ifs, but GameMode holds one value, so at
    /// most one of them draws. The shared Back/Next block runs after whichever one matched.
    /// </summary>
    private void PlayScreenLevelSelector()
    {
        if (gMain.GameMode == (int)GameMain.GameModeNum.SKILLFULL)        //SKILLFULL
        {
            // Every atlas image follows the same pattern: a small group clips the view, and a
            // 1024-square element inside it is shifted by a negative offset. Only the group-sized
            // window of the atlas shows. Here the window is 215 by 89, and the -228 vertical
            // offset selects the skill mode header picture.
            GUI.BeginGroup(new Rect(guioffsetx + aspectx * 66, aspecty * 223, aspectx * 215, aspecty * 89));
            GUI.Label(new Rect(aspectx * -15, aspecty * -228, aspectx * 1024, aspecty * 1024), string.Empty, this.MenuGuiSkin2.customStyles[0]);
            GUI.EndGroup();

            // GetStyle returns the skin's own Label style, so changing its colour and alignment
            // alters that skin for every later label that uses it. That is why each block sets the
            // colour again before drawing.
            GUI.skin = MainMenuFont16;
            GUIStyle style1;
            style1 = GUI.skin.GetStyle("Label");
            style1.normal.textColor = new Color32(238, 251, 66, 255);
            style1.alignment = TextAnchor.MiddleCenter;
            // The mode title sits in a 32-high strip directly above the 89-high header image,
            // which starts at 223 (190 + 32 = 222).
            GUI.Label(new Rect(guioffsetx + aspectx * 66, aspecty * 190, aspectx * 215, aspecty * 32), gMain.GameModeNames[(int)GameMain.GameModeNum.SKILLFULL]);

            // While the unlock message is up, the grid and description are replaced by
            // ShowLevelUnlockWindow, and the Back/Next block below is skipped as well.
            if (!bShowLevelUnlockMessageWindow)
            {
                // Running tile index into LevelSkillFull, counted row by row as y*5+x. The grid
                // reads entries 0 to 14, so the array needs at least 15 levels.
                int images = 0;

                for (int y = 0; y < 3; y++)
                {
                    for (int x = 0; x < 5; x++)
                    {
                        // Unlocked tiles take their picture from the star count; locked tiles take
                        // the locked picture in the else branch. Both bind the same bSelected
                        // flag.
                        if (gMain.LevelSkillFull[images].isUnlocked())
                        {
                            // The four cases differ only in the atlas column: 0 stars at -722,
                            // then -645, -568 and -493, about 77 apart. A star count outside 0 to
                            // 3 matches no case, so that tile draws nothing but still uses up its
                            // index.
                            switch (gMain.LevelSkillFull[images].GetStarNum())
                            {
                                case 0:
                                    // The tile origin steps 80 horizontally and 66 vertically per
                                    // cell, in scaled units. For x=2, y=1 (index 7) the cell is at
                                    // 302+160 = 462 by 172+66 = 238 and is 63 square.
                                    GUI.BeginGroup(new Rect(guioffsetx + aspectx * 302 + x * (aspectx * 80), aspecty * 172 + y * (aspecty * 66), aspectx * 63, aspecty * 63));
                                    // Clicking the toggle flips bSelected and the returned value
                                    // is stored back. Because the group clips it, only the visible
                                    // 63-square tile responds to clicks.
                                    gMain.LevelSkillFull[images].bSelected = GUI.Toggle(new Rect(aspectx * -722, aspecty * -72, aspectx * 1024, aspecty * 1024), gMain.LevelSkillFull[images].bSelected, string.Empty, this.MenuGuiSkin2.customStyles[1]);
                                    GUI.skin = MainMenuFont26;
                                    GUIStyle style0;
                                    style0 = GUI.skin.GetStyle("Label");
                                    style0.normal.textColor = new Color32(255, 255, 255, 255);
                                    style0.alignment = TextAnchor.MiddleCenter;
                                    // The level number is drawn over the tile image inside the
                                    // same group; the 7 vertical offset nudges it down within the
                                    // 63-square cell.
                                    GUI.Label(new Rect(aspectx * 0, aspecty * 7, aspectx * 63, aspecty * 63), Convert.ToString(gMain.LevelSkillFull[images].GetLevelNum()));
                                    GUI.EndGroup();
                                    break;
                                case 1:
                                    GUI.BeginGroup(new Rect(guioffsetx + aspectx * 302 + x * (aspectx * 80), aspecty * 172 + y * (aspecty * 66), aspectx * 63, aspecty * 63));
                                    gMain.LevelSkillFull[images].bSelected = GUI.Toggle(new Rect(aspectx * -645, aspecty * -72, aspectx * 1024, aspecty * 1024), gMain.LevelSkillFull[images].bSelected, string.Empty, this.MenuGuiSkin2.customStyles[1]);
                                    GUI.skin = MainMenuFont26;
                                    style0 = GUI.skin.GetStyle("Label");
                                    style0.normal.textColor = new Color32(255, 255, 255, 255);
                                    style0.alignment = TextAnchor.MiddleCenter;
                                    GUI.Label(new Rect(aspectx * 0, aspecty * 7, aspectx * 63, aspecty * 63), Convert.ToString(gMain.LevelSkillFull[images].GetLevelNum()));
                                    GUI.EndGroup();
                                    break;
                                case 2:
                                    GUI.BeginGroup(new Rect(guioffsetx + aspectx * 302 + x * (aspectx * 80), aspecty * 172 + y * (aspecty * 66), aspectx * 63, aspecty * 63));
                                    gMain.LevelSkillFull[images].bSelected = GUI.Toggle(new Rect(aspectx * -568, aspecty * -72, aspectx * 1024, aspecty * 1024), gMain.LevelSkillFull[images].bSelected, string.Empty, this.MenuGuiSkin2.customStyles[1]);
                                    GUI.skin = MainMenuFont26;
                                    style0 = GUI.skin.GetStyle("Label");
                                    style0.normal.textColor = new Color32(255, 255, 255, 255);
                                    style0.alignment = TextAnchor.MiddleCenter;
                                    GUI.Label(new Rect(aspectx * 0, aspecty * 7, aspectx * 63, aspecty * 63), Convert.ToString(gMain.LevelSkillFull[images].GetLevelNum()));
                                    GUI.EndGroup();
                                    break;
                                case 3:
                                    GUI.BeginGroup(new Rect(guioffsetx + aspectx * 302 + x * (aspectx * 80), aspecty * 172 + y * (aspecty * 66), aspectx * 63, aspecty * 63));
                                    gMain.LevelSkillFull[images].bSelected = GUI.Toggle(new Rect(aspectx * -493, aspecty * -72, aspectx * 1024, aspecty * 1024), gMain.LevelSkillFull[images].bSelected, string.Empty, this.MenuGuiSkin2.customStyles[1]);
                                    GUI.skin = MainMenuFont26;
                                    style0 = GUI.skin.GetStyle("Label");
                                    style0.normal.textColor = new Color32(255, 255, 255, 255);
                                    style0.alignment = TextAnchor.MiddleCenter;
                                    GUI.Label(new Rect(aspectx * 0, aspecty * 7, aspectx * 63, aspecty * 63), Convert.ToString(gMain.LevelSkillFull[images].GetLevelNum()));
                                    GUI.EndGroup();
                                    break;
                            }
                        }
                        else
                        {
                            // Locked tiles use the atlas column at -418 and remain clickable
                            // toggles like unlocked ones.
                            GUI.BeginGroup(new Rect(guioffsetx + aspectx * 302 + x * (aspectx * 80), aspecty * 172 + y * (aspecty * 66), aspectx * 63, aspecty * 63));
                            gMain.LevelSkillFull[images].bSelected = GUI.Toggle(new Rect(aspectx * -418, aspecty * -72, aspectx * 1024, aspecty * 1024), gMain.LevelSkillFull[images].bSelected, string.Empty, this.MenuGuiSkin2.customStyles[1]);
                            GUI.skin = MainMenuFont26;
                            GUIStyle style0 = GUI.skin.GetStyle("Label");
                            style0.normal.textColor = new Color32(255, 255, 255, 255);
                            style0.alignment = TextAnchor.MiddleCenter;
                            GUI.Label(new Rect(aspectx * 0, aspecty * 7, aspectx * 63, aspecty * 63), Convert.ToString(gMain.LevelSkillFull[images].GetLevelNum()));
                            GUI.EndGroup();
                        }

                        // Advances once per cell whatever branch ran, so the index stays in step
                        // with the grid position even when a tile is skipped.
                        images++;
                    }
                }

                // Description bar, 671 by 56, whose background comes from the atlas region at -22,
                // -824.
                GUI.BeginGroup(new Rect(guioffsetx + aspectx * 80, aspecty * 406, aspectx * 671, aspecty * 56), string.Empty);
                GUI.Label(new Rect(aspectx * -22, aspecty * -824, aspectx * 1024, aspecty * 1024), string.Empty, this.MenuGuiSkin2.customStyles[0]);

                GUI.skin = GarageMenuFontSkin10;
                style1 = GUI.skin.GetStyle("Label");
                style1.normal.textColor = new Color32(255, 255, 255, 255);
                // The text is indexed by GameMode itself, so ModeDescriptor must hold an entry for
                // each mode value that reaches this screen.
                GUI.Label(new Rect(aspectx * 110, 0, aspectx * 471, aspecty * 56), gMain.ModeDescriptor[gMain.GameMode]);
                GUI.EndGroup();
            }
            else
                ShowLevelUnlockWindow();
        }
        // Same layout as the skill mode block, but using LevelHaulage, the header picture at -417,
        // and a click sound on tile changes.
        if (gMain.GameMode == (int)GameMain.GameModeNum.HAULAGE)        //HAULAGE
        {
            GUI.BeginGroup(new Rect(guioffsetx + aspectx * 66, aspecty * 223, aspectx * 215, aspecty * 89));
            GUI.Label(new Rect(aspectx * -15, aspecty * -417, aspectx * 1024, aspecty * 1024), string.Empty, this.MenuGuiSkin2.customStyles[0]);
            GUI.EndGroup();

            GUI.skin = MainMenuFont16;
            GUIStyle style1 = GUI.skin.GetStyle("Label");
            style1.normal.textColor = new Color32(238, 251, 66, 255);
            style1.alignment = TextAnchor.MiddleCenter;
            GUI.Label(new Rect(guioffsetx + aspectx * 66, aspecty * 190, aspectx * 215, aspecty * 32), gMain.GameModeNames[(int)GameMain.GameModeNum.HAULAGE]);


            //images des levels
            int imagesList = 0;
            // imagesList is declared outside this test, but it is only read and advanced inside
            // the grid loops.
            if (!bShowLevelUnlockMessageWindow)
            {
                for (int y = 0; y < 3; y++)
                {
                    for (int x = 0; x < 5; x++)
                    {
                        // The flag is captured before drawing so a change made by this frame's
                        // toggle can be detected after the tile is drawn.
                        bool oldState = gMain.LevelHaulage[imagesList].bSelected;
                        if (gMain.LevelHaulage[imagesList].isUnlocked())
                        {
                            // Same star-to-column mapping as the skill grid: -722, -645, -568,
                            // -493, with -418 for locked tiles.
                            switch (gMain.LevelHaulage[imagesList].GetStarNum())
                            {
                                case 0:
                                    GUI.BeginGroup(new Rect(guioffsetx + aspectx * 302 + x * (aspectx * 80), aspecty * 172 + y * (aspecty * 66), aspectx * 63, aspecty * 63));
                                    gMain.LevelHaulage[imagesList].bSelected = GUI.Toggle(new Rect(aspectx * -722, aspecty * -72, aspectx * 1024, aspecty * 1024), gMain.LevelHaulage[imagesList].bSelected, string.Empty, this.MenuGuiSkin2.customStyles[1]);
                                    GUI.skin = MainMenuFont26;
                                    GUIStyle style0 = GUI.skin.GetStyle("Label");
                                    style0.normal.textColor = new Color32(255, 255, 255, 255);
                                    style0.alignment = TextAnchor.MiddleCenter;
                                    // Haulage tiles place the number 11 down rather than 7.
                                    GUI.Label(new Rect(aspectx * 0, aspecty * 11, aspectx * 63, aspecty * 63), Convert.ToString(gMain.LevelHaulage[imagesList].GetLevelNum()));
                                    GUI.EndGroup();
                                    break;
                                case 1:
                                    GUI.BeginGroup(new Rect(guioffsetx + aspectx * 302 + x * (aspectx * 80), aspecty * 172 + y * (aspecty * 66), aspectx * 63, aspecty * 63));
                                    gMain.LevelHaulage[imagesList].bSelected = GUI.Toggle(new Rect(aspectx * -645, aspecty * -72, aspectx * 1024, aspecty * 1024), gMain.LevelHaulage[imagesList].bSelected, string.Empty, this.MenuGuiSkin2.customStyles[1]);
                                    GUI.skin = MainMenuFont26;
                                    style0 = GUI.skin.GetStyle("Label");
                                    style0.normal.textColor = new Color32(255, 255, 255, 255);
                                    style0.alignment = TextAnchor.MiddleCenter;
                                    GUI.Label(new Rect(aspectx * 0, aspecty * 11, aspectx * 63, aspecty * 63), Convert.ToString(gMain.LevelHaulage[imagesList].GetLevelNum()));
                                    GUI.EndGroup();
                                    break;
                                case 2:
                                    GUI.BeginGroup(new Rect(guioffsetx + aspectx * 302 + x * (aspectx * 80), aspecty * 172 + y * (aspecty * 66), aspectx * 63, aspecty * 63));
                                    gMain.LevelHaulage[imagesList].bSelected = GUI.Toggle(new Rect(aspectx * -568, aspecty * -72, aspectx * 1024, aspecty * 1024), gMain.LevelHaulage[imagesList].bSelected, string.Empty, this.MenuGuiSkin2.customStyles[1]);
                                    GUI.skin = MainMenuFont26;
                                    style0 = GUI.skin.GetStyle("Label");
                                    style0.normal.textColor = new Color32(255, 255, 255, 255);
                                    style0.alignment = TextAnchor.MiddleCenter;
                                    GUI.Label(new Rect(aspectx * 0, aspecty * 11, aspectx * 63, aspecty * 63), Convert.ToString(gMain.LevelHaulage[imagesList].GetLevelNum()));
                                    GUI.EndGroup();
                                    break;
                                case 3:
                                    GUI.BeginGroup(new Rect(guioffsetx + aspectx * 302 + x * (aspectx * 80), aspecty * 172 + y * (aspecty * 66), aspectx * 63, aspecty * 63));
                                    gMain.LevelHaulage[imagesList].bSelected = GUI.Toggle(new Rect(aspectx * -493, aspecty * -72, aspectx * 1024, aspecty * 1024), gMain.LevelHaulage[imagesList].bSelected, string.Empty, this.MenuGuiSkin2.customStyles[1]);
                                    GUI.skin = MainMenuFont26;
                                    style0 = GUI.skin.GetStyle("Label");
                                    style0.normal.textColor = new Color32(255, 255, 255, 255);
                                    style0.alignment = TextAnchor.MiddleCenter;
                                    GUI.Label(new Rect(aspectx * 0, aspecty * 11, aspectx * 63, aspecty * 63), Convert.ToString(gMain.LevelHaulage[imagesList].GetLevelNum()));
                                    GUI.EndGroup();
                                    break;
                            }
                        }
                        else
                        {
                            GUI.BeginGroup(new Rect(guioffsetx + aspectx * 302 + x * (aspectx * 80), aspecty * 172 + y * (aspecty * 66), aspectx * 63, aspecty * 63));
                            // Locked haulage tile, bound to bSelected like the unlocked ones.
                            gMain.LevelHaulage[imagesList].bSelected = GUI.Toggle(new Rect(aspectx * -418, aspecty * -72, aspectx * 1024, aspecty * 1024), gMain.LevelHaulage[imagesList].bSelected, string.Empty, this.MenuGuiSkin2.customStyles[1]);
                            GUI.skin = MainMenuFont26;
                            GUIStyle style0 = GUI.skin.GetStyle("Label");
                            style0.normal.textColor = new Color32(255, 255, 255, 255);
                            style0.alignment = TextAnchor.MiddleCenter;
                            GUI.Label(new Rect(aspectx * 0, aspecty * 11, aspectx * 63, aspecty * 63), Convert.ToString(gMain.LevelHaulage[imagesList].GetLevelNum()));
                            GUI.EndGroup();
                        }
                        // The sound plays only when the toggle actually changed this frame, which
                        // is a click; redraws without input stay silent. The skill grid has no
                        // equivalent check.
                        if (oldState != gMain.LevelHaulage[imagesList].bSelected)
                        {
                            ButtonSound.PlayOneShot(ButtonSound.clip);
                        }
                        imagesList++;
                    }
                }
                // Description bar for haulage, laid out the same as in the skill mode block.
                GUI.BeginGroup(new Rect(guioffsetx + aspectx * 80 + 0, aspecty * 406, aspectx * 671, aspecty * 56), string.Empty);
                GUI.Label(new Rect(aspectx * -22, aspecty * -824, aspectx * 1024, aspecty * 1024), string.Empty, this.MenuGuiSkin2.customStyles[0]);

                GUI.skin = GarageMenuFontSkin10;
                style1 = GUI.skin.GetStyle("Label");
                style1.normal.textColor = new Color32(255, 255, 255, 255);
                GUI.Label(new Rect(aspectx * 110, 0, aspectx * 471, aspecty * 56), gMain.ModeDescriptor[gMain.GameMode]);
                GUI.EndGroup();
            }
            else
                ShowLevelUnlockWindow();
        }
        // Practice mode has no level grid and never opens the unlock window. It shows only the
        // header picture at -614, the title and the description bar.
        if (gMain.GameMode == (int)GameMain.GameModeNum.PRACTICE)
        {
            GUI.BeginGroup(new Rect(guioffsetx + aspectx * 66, aspecty * 223, aspectx * 215, aspecty * 89));
            GUI.Label(new Rect(aspectx * -15, aspecty * -614, aspectx * 1024, aspecty * 1024), string.Empty, this.MenuGuiSkin2.customStyles[0]);
            GUI.EndGroup();

            GUI.skin = MainMenuFont16;
            GUIStyle style1 = GUI.skin.GetStyle("Label");
            style1.normal.textColor = new Color32(238, 251, 66, 255);
            style1.alignment = TextAnchor.MiddleCenter;
            GUI.Label(new Rect(guioffsetx + aspectx * 66, aspecty * 190, aspectx * 215, aspecty * 32), gMain.GameModeNames[(int)GameMain.GameModeNum.PRACTICE]);


            GUI.BeginGroup(new Rect(guioffsetx + aspectx * 80 + 0, aspecty * 406, aspectx * 671, aspecty * 56), string.Empty);
            GUI.Label(new Rect(aspectx * -22, aspecty * -824, aspectx * 1024, aspecty * 1024), string.Empty, this.MenuGuiSkin2.customStyles[0]);

            GUI.skin = GarageMenuFontSkin10;
            style1 = GUI.skin.GetStyle("Label");
            style1.normal.textColor = new Color32(255, 255, 255, 255);
            GUI.Label(new Rect(aspectx * 110, 0, aspectx * 471, aspecty * 56), gMain.ModeDescriptor[gMain.GameMode]);
            GUI.EndGroup();
        }

        // Navigation buttons are shared by all modes and hidden while the unlock message is
        // showing.
        if(!bShowLevelUnlockMessageWindow)
        {
            GUI.skin = GarageMenuFontSkin20;
            GUI.BeginGroup(new Rect(guioffsetx + aspectx * 57, aspecty * 406, aspectx * 121, aspecty * 55));
            // Both buttons use the MenuGuiSkin atlas region at -38, -344 inside a 121 by 55 group,
            // with the caption drawn over it as a separate label.
            if (GUI.Button(new Rect(aspectx * -38, aspecty * -344, aspectx * 1024, aspecty * 1024), string.Empty, this.MenuGuiSkin.customStyles[1]))
            {
                ButtonSound.PlayOneShot(ButtonSound.clip);
                // Back pops one level off the state stack: it records the current state in
                // OldState, moves stateIndex down, and makes the entry below current. Nothing here
                // checks that stateIndex stays at or above zero.
                gMain.OldState = stateManager[stateIndex];
                stateIndex--;
                gMain.GameState = stateManager[stateIndex];
            }
            GUIStyle style3;
            style3 = GUI.skin.GetStyle("Label");
            style3.normal.textColor = new Color32(0, 0, 0, 255);
            GUI.Label(new Rect(0, aspecty * 5, aspectx * 121, aspecty * 55), "Back");
            GUI.EndGroup();

            GUI.skin = GarageMenuFontSkin20;
            // Next sits at 683, mirroring Back at 57 on the same row.
            GUI.BeginGroup(new Rect(guioffsetx + aspectx * 683, aspecty * 406, aspectx * 121, aspecty * 55));
            if (GUI.Button(new Rect(aspectx * -38, aspecty * -344, aspectx * 1024, aspecty * 1024), string.Empty, this.MenuGuiSkin.customStyles[1]))
            {
                ButtonSound.PlayOneShot(ButtonSound.clip);
                // GetLevelNeedTractor is treated as 1-based and turned into an index into
                // buyedTractor, so a level needing tractor 1 checks buyedTractor[0]. In practice
                // mode neither case matches and the index stays 0.
                int neededTractor = 0;
                switch (gMain.GameMode)
                {
                    // The level is read at CurrentSkillFullLevel, not from the bSelected flags
                    // drawn in the grid, so the current level index decides which tractor is
                    // checked.
                    case (int)GameMain.GameModeNum.SKILLFULL: neededTractor = gMain.LevelSkillFull[gMain.CurrentSkillFullLevel].GetLevelNeedTractor() - 1; break;
                    case (int)GameMain.GameModeNum.HAULAGE: neededTractor = gMain.LevelHaulage[gMain.CurrentHaulageLevel].GetLevelNeedTractor() - 1; break;
                }
                // A value of exactly 1 counts as owned; any other value sends the player to the
                // purchase screen instead.
                if (gMain.buyedTractor[neededTractor] == 1)
                {
                    // The required tractor becomes the selected car, and the finish and success
                    // flags are cleared so that leftovers from a previous run do not show when the
                    // level starts.
                    gMain.SelectedCar = neededTractor;
                    gMain.bShowTurnFinishedWindow = false;
                    gMain.bLevelFinished = false;
                    bShowSuccesWindow = false;
                    // Only haulage resets its level state here before the start; skill and
                    // practice go straight to levelStart.
                    if (gMain.GameMode == (int)GameMain.GameModeNum.HAULAGE)	//haulage
                    {
                        gMain.RestartLevel();
                    }
                    gMain.levelStart = true;
                    gMain.OldState = stateManager[stateIndex];
                    stateIndex++;
                    // Next pushes rather than replaces: stateIndex moves up and the new slot is
                    // overwritten with TURNDATA. A later Back then returns to this selector.
                    stateManager[stateIndex] = (int)GameMain.GameStates.TURNDATA;
                    gMain.GameState = stateManager[stateIndex];
                }
                else  // tractor requested is not buyed. go buy it
                {
                    // The purchase screen is pushed on the same stack, so backing out of it
                    // returns to this selector with the level choice unchanged.
                    gMain.OldState = stateManager[stateIndex];            // > store current state to back when going down from buy tractor
                    stateIndex++;
                    stateManager[stateIndex] = (int)GameMain.GameStates.TRACTORBUY;
                    gMain.GameState = stateManager[stateIndex];
                }
            }

            style3 = GUI.skin.GetStyle("Label");
            style3.normal.textColor = new Color32(0, 0, 0, 255);

            GUI.Label(new Rect(0, aspecty * 5, aspectx * 121, aspecty * 55), "Next");
            GUI.EndGroup();

            // The unlock-all shortcut appears only when bShowAllUnlockButton is set. It is an
            // 84-square atlas button at -414, -572 in MenuGuiSkin2.
            if(bShowAllUnlockButton)
            {
                GUI.BeginGroup(new Rect(guioffsetx + aspectx * 702, aspecty * 229, aspectx * 84, aspecty * 84));
                if (GUI.Button(new Rect(aspectx*-414, aspecty*-572, aspectx*1024, aspecty*1024), string.Empty, this.MenuGuiSkin2.customStyles[1]))
                {
                    ButtonSound.PlayOneShot(ButtonSound.clip);
                    gMain.OldState = stateManager[stateIndex];            // > store current state to back when going down from unlock
                    stateIndex++;
                    // Pushes the UNLOCKALL state the same way Next pushes its target, leaving the
                    // selector one step down the stack.
                    stateManager[stateIndex] = (int)GameMain.GameStates.UNLOCKALL;
                    gMain.GameState = stateManager[stateIndex];
                }
                GUI.EndGroup();
            }
        }
    }
}
