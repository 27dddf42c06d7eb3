/*
 * Draws the iPhone layout of the play-mode screens with Unity's immediate-mode GUI, so both
 * methods run on every GUI event and rebuild the whole screen each time. PlayScreenMain_iphone
 * shows the mode choice with Back and Next buttons. PlayScreenLevelSelector_iphone shows a 3×5
 * level grid for the chosen mode and decides where Next leads. Both move between screens through a
 * shared stack: stateManager holds states and stateIndex points at the current one. Back steps
 * down the stack, and forward moves write a new state into the slot above. Each move copies the
 * old state into gMain.OldState and the new one into gMain.GameState.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public partial class GuiMain : MonoBehaviour
{
	/// <summary>
	/// Draws the mode-choice screen. Toggle results are written straight back into bHaulageSelected
	/// and bPracticeSelected each frame, and the Next branch depends on gMain.GameMode.
	/// </summary>
	private void PlayScreenMain_iphone()
	{
		// Every vertical position adds this base offset to a scaled design coordinate. The base is
		// 10 units lower when DeviceID is 5.
		int topOffset = 75;
		if (DeviceID == 5)
		{
			topOffset = 85;
		}
		// While the not-enough-coin/fuel flag is set, nothing on this screen is drawn, so none of
		// its buttons can be pressed.
		if (!bShowNotEnoughtCoinFuel)
		{
			// A group clips its children to its own rectangle, and child coordinates are relative
			// to its corner. The 1024-unit toggle inside is shifted by (-757,-742) so that only a
			// 227×164 window of its skin image shows here. The other sprites in this file use the
			// same technique with different offsets.
			GUI.BeginGroup(new Rect(guioffsetx + aspectx * 441f, topOffset + aspecty * 198f, aspectx * 227f, aspecty * 164f));
			bHaulageSelected = GUI.Toggle(new Rect(aspectx * (0f - 757f), aspecty * (0f - 742f), aspectx * 1024f, aspecty * 1024f), bHaulageSelected, string.Empty, MenuGuiSkin2.customStyles[1]);
			GUI.EndGroup();
			GUI.BeginGroup(new Rect(guioffsetx + aspectx * 194f, topOffset + aspecty * 198f, aspectx * 227f, aspecty * 164f));
			bPracticeSelected = GUI.Toggle(new Rect(aspectx * (0f - 757f), aspecty * (0f - 402f), aspectx * 1024f, aspecty * 1024f), bPracticeSelected, string.Empty, MenuGuiSkin2.customStyles[1]);
			GUI.EndGroup();
			// Draws the description bar: a clipped window of the style image sits behind the text
			// for the current mode.
			GUI.BeginGroup(new Rect(guioffsetx + aspectx * 80f, topOffset + aspecty * 436f, aspectx * 671f, aspecty * 56f), string.Empty);
			GUI.Label(new Rect(aspectx * (0f - 22f), aspecty * (0f - 824f), aspectx * 1024f, aspecty * 1024f), string.Empty, MenuGuiSkin2.customStyles[0]);
			// GetStyle returns the skin's own GUIStyle object, so changing textColor here changes
			// it for every later label drawn with this skin. That is why each block sets the
			// colour again before it draws.
			GUI.skin = MainMenuFont6;
			GUIStyle labelStyle = GUI.skin.GetStyle("Label");
			labelStyle.normal.textColor = new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue);
			// ModeDescriptor is indexed by the integer value of GameMode, so it needs one entry
			// per mode value.
			GUI.Label(new Rect(aspectx * 110f, 0f, aspectx * 471f, aspecty * 56f), gMain.ModeDescriptor[gMain.GameMode]);
			GUI.EndGroup();
			GUI.skin = MainMenuFont10;
			GUI.BeginGroup(new Rect(guioffsetx + aspectx * 57f, topOffset + aspecty * 436f, aspectx * 121f, aspecty * 55f));
			// The button takes its look from MenuGuiSkin's custom style, so the current GUI.skin
			// only affects the "Back" label drawn over it.
			if (GUI.Button(new Rect(aspectx * (0f - 38f), aspecty * (0f - 344f), aspectx * 1024f, aspecty * 1024f), string.Empty, MenuGuiSkin.customStyles[1]))
			{
				ButtonSound.PlayOneShot(ButtonSound.clip);
				// Pops one level off the screen stack. stateIndex must be above 0 here, or the
				// read at the new index falls outside the array.
				gMain.OldState = stateManager[stateIndex];
				stateIndex--;
				gMain.GameState = stateManager[stateIndex];
			}
			labelStyle = GUI.skin.GetStyle("Label");
			labelStyle.normal.textColor = new Color32(byte.MaxValue, byte.MaxValue, 0, byte.MaxValue);
			GUI.Label(new Rect(0f, aspecty * 0f, aspectx * 121f, aspecty * 55f), "Back");
			GUI.EndGroup();
			GUI.skin = MainMenuFont10;
			GUI.BeginGroup(new Rect(guioffsetx + aspectx * 683f, topOffset + aspecty * 436f, aspectx * 121f, aspecty * 55f));
			// Next forks on the current mode. Practice goes to the garage, and any other mode goes
			// to level selection.
			if (GUI.Button(new Rect(aspectx * (0f - 38f), aspecty * (0f - 344f), aspectx * 1024f, aspecty * 1024f), string.Empty, MenuGuiSkin.customStyles[1]))
			{
				ButtonSound.PlayOneShot(ButtonSound.clip);
				// Practice resumes the game before switching. Only this branch calls ResumeGame.
				if (gMain.GameMode == (int)GameMain.GameModeNum.PRACTICE)
				{
					gMain.ResumeGame();
					gMain.OldState = stateManager[stateIndex];
					stateIndex++;
					// Pushing writes into the slot above the current one, which overwrites any
					// state that was stored there before.
					stateManager[stateIndex] = (int)GameMain.GameStates.GARAGE;
					gMain.GameState = stateManager[stateIndex];
					FlurryAndroid.logEvent("practice_click", false);
				}
				else
				{
					gMain.OldState = stateManager[stateIndex];
					stateIndex++;
					stateManager[stateIndex] = (int)GameMain.GameStates.LEVELSELECT;
					gMain.GameState = stateManager[stateIndex];
					// The analytics event records the control scheme as "Tilt" when accelerometer
					// control is on and "Normal" otherwise.
					Dictionary<string, string> parameters = new Dictionary<string, string>();
					if (gMain.bEnableAccelerator)
					{
						parameters.Add("control_mode", "Tilt");
					}
					else
					{
						parameters.Add("control_mode", "Normal");
					}
					FlurryAndroid.logEvent("delivery_click", parameters, false);
				}
			}
			labelStyle = GUI.skin.GetStyle("Label");
			labelStyle.normal.textColor = new Color32(byte.MaxValue, byte.MaxValue, 0, byte.MaxValue);
			GUI.Label(new Rect(0f, aspecty * 0f, aspectx * 121f, aspecty * 55f), "Next");
			GUI.EndGroup();
			GUI.skin = MainMenuFont10;
			labelStyle = GUI.skin.GetStyle("Label");
			labelStyle.normal.textColor = new Color32(byte.MaxValue, byte.MaxValue, 0, byte.MaxValue);
			labelStyle.alignment = TextAnchor.MiddleCenter;
			// The two mode captions are 100 units wide and centred at x 254 and 502. They are
			// drawn outside any group, so they use screen coordinates.
			GUI.Label(new Rect(guioffsetx + aspectx * 254f, topOffset + aspecty * 171f, aspectx * 100f, aspecty * 32f), gMain.GameModeNames[(int)GameMain.GameModeNum.PRACTICE]);
			GUI.skin = MainMenuFont10;
			labelStyle = GUI.skin.GetStyle("Label");
			labelStyle.normal.textColor = new Color32(byte.MaxValue, byte.MaxValue, 0, byte.MaxValue);
			labelStyle.alignment = TextAnchor.MiddleCenter;
			GUI.Label(new Rect(guioffsetx + aspectx * 502f, topOffset + aspecty * 171f, aspectx * 100f, aspecty * 32f), gMain.GameModeNames[(int)GameMain.GameModeNum.HAULAGE]);
		}
	}

	/// <summary>
	/// Draws the level selector for the current mode. Skill and haulage modes get a banner, a
	/// 15-cell level grid and a description bar. Practice gets only the banner and description.
	/// Back/Next and the optional unlock-all button are drawn only while the unlock message window
	/// is hidden. While it is shown, ShowLevelUnlockWindow_iphone is drawn in place of the grid,
	/// and the buttons are not drawn.
	/// </summary>
	private void PlayScreenLevelSelector_iphone()
	{
		int topOffset = 75;
		if (DeviceID == 5)
		{
			topOffset = 85;
		}
		// The three mode checks are separate ifs, so exactly one matches when the mode values
		// differ. Each branch picks its own banner image: y offsets 228, 417 and 614.
		if (gMain.GameMode == (int)GameMain.GameModeNum.SKILLFULL)
		{
			GUI.BeginGroup(new Rect(guioffsetx + aspectx * 66f, topOffset + aspecty * 223f, aspectx * 215f, aspecty * 89f));
			GUI.Label(new Rect(aspectx * (0f - 15f), aspecty * (0f - 228f), aspectx * 1024f, aspecty * 1024f), string.Empty, MenuGuiSkin2.customStyles[0]);
			GUI.EndGroup();
			GUI.skin = MainMenuFont10;
			GUIStyle labelStyle = GUI.skin.GetStyle("Label");
			labelStyle.normal.textColor = new Color32(byte.MaxValue, byte.MaxValue, 0, byte.MaxValue);
			labelStyle.alignment = TextAnchor.MiddleCenter;
			GUI.Label(new Rect(guioffsetx + aspectx * 66f, topOffset + aspecty * 190f, aspectx * 215f, aspecty * 32f), gMain.GameModeNames[(int)GameMain.GameModeNum.SKILLFULL]);
			if (!bShowLevelUnlockMessageWindow)
			{
				// levelIndex walks the levels row by row, so the grid covers indices 0 to 14.
				// LevelSkillFull must therefore have at least 15 entries.
				int levelIndex = 0;
				for (int i = 0; i < 3; i++)
				{
					for (int j = 0; j < 5; j++)
					{
						// The toggle image depends on lock state and star count. Locked cells use
						// x offset 418. Unlocked cells use 722, 645, 568 or 493 for 0 to 3 stars.
						// A star count outside 0–3 matches no case, so that cell is not drawn at
						// all.
						if (gMain.LevelSkillFull[levelIndex].isUnlocked())
						{
							switch (gMain.LevelSkillFull[levelIndex].GetStarNum())
							{
							case 0:
							{
								// Cell origin is x = 302 + 80·column and y = 172 + 66·row, in
								// design units, each cell 63 square. For example, row 1, column 2
								// is levelIndex 7 at (462, 238) before scaling and offsets.
								GUI.BeginGroup(new Rect(guioffsetx + aspectx * 302f + j * (aspectx * 80f), topOffset + aspecty * 172f + i * (aspecty * 66f), aspectx * 63f, aspecty * 63f));
								// The toggle's result is stored back on the level, so a tap flips
								// that level's bSelected. Nothing here clears the other levels'
								// flags.
								gMain.LevelSkillFull[levelIndex].bSelected = GUI.Toggle(new Rect(aspectx * (0f - 722f), aspecty * (0f - 72f), aspectx * 1024f, aspecty * 1024f), gMain.LevelSkillFull[levelIndex].bSelected, string.Empty, MenuGuiSkin2.customStyles[1]);
								GUI.skin = MainMenuFont26;
								GUIStyle numberStyle = GUI.skin.GetStyle("Label");
								numberStyle.normal.textColor = new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue);
								numberStyle.alignment = TextAnchor.MiddleCenter;
								// The level number comes from GetLevelNum, not from the grid
								// position. It is centred in the cell, 7 units below its top.
								GUI.Label(new Rect(aspectx * 0f, aspecty * 7f, aspectx * 63f, aspecty * 63f), Convert.ToString(gMain.LevelSkillFull[levelIndex].GetLevelNum()));
								GUI.EndGroup();
								break;
							}
							case 1:
							{
								GUI.BeginGroup(new Rect(guioffsetx + aspectx * 302f + j * (aspectx * 80f), topOffset + aspecty * 172f + i * (aspecty * 66f), aspectx * 63f, aspecty * 63f));
								gMain.LevelSkillFull[levelIndex].bSelected = GUI.Toggle(new Rect(aspectx * (0f - 645f), aspecty * (0f - 72f), aspectx * 1024f, aspecty * 1024f), gMain.LevelSkillFull[levelIndex].bSelected, string.Empty, MenuGuiSkin2.customStyles[1]);
								GUI.skin = MainMenuFont26;
								GUIStyle numberStyle = GUI.skin.GetStyle("Label");
								numberStyle.normal.textColor = new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue);
								numberStyle.alignment = TextAnchor.MiddleCenter;
								GUI.Label(new Rect(aspectx * 0f, aspecty * 7f, aspectx * 63f, aspecty * 63f), Convert.ToString(gMain.LevelSkillFull[levelIndex].GetLevelNum()));
								GUI.EndGroup();
								break;
							}
							case 2:
							{
								GUI.BeginGroup(new Rect(guioffsetx + aspectx * 302f + j * (aspectx * 80f), topOffset + aspecty * 172f + i * (aspecty * 66f), aspectx * 63f, aspecty * 63f));
								gMain.LevelSkillFull[levelIndex].bSelected = GUI.Toggle(new Rect(aspectx * (0f - 568f), aspecty * (0f - 72f), aspectx * 1024f, aspecty * 1024f), gMain.LevelSkillFull[levelIndex].bSelected, string.Empty, MenuGuiSkin2.customStyles[1]);
								GUI.skin = MainMenuFont26;
								GUIStyle numberStyle = GUI.skin.GetStyle("Label");
								numberStyle.normal.textColor = new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue);
								numberStyle.alignment = TextAnchor.MiddleCenter;
								GUI.Label(new Rect(aspectx * 0f, aspecty * 7f, aspectx * 63f, aspecty * 63f), Convert.ToString(gMain.LevelSkillFull[levelIndex].GetLevelNum()));
								GUI.EndGroup();
								break;
							}
							case 3:
							{
								GUI.BeginGroup(new Rect(guioffsetx + aspectx * 302f + j * (aspectx * 80f), topOffset + aspecty * 172f + i * (aspecty * 66f), aspectx * 63f, aspecty * 63f));
								gMain.LevelSkillFull[levelIndex].bSelected = GUI.Toggle(new Rect(aspectx * (0f - 493f), aspecty * (0f - 72f), aspectx * 1024f, aspecty * 1024f), gMain.LevelSkillFull[levelIndex].bSelected, string.Empty, MenuGuiSkin2.customStyles[1]);
								GUI.skin = MainMenuFont26;
								GUIStyle numberStyle = GUI.skin.GetStyle("Label");
								numberStyle.normal.textColor = new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue);
								numberStyle.alignment = TextAnchor.MiddleCenter;
								GUI.Label(new Rect(aspectx * 0f, aspecty * 7f, aspectx * 63f, aspecty * 63f), Convert.ToString(gMain.LevelSkillFull[levelIndex].GetLevelNum()));
								GUI.EndGroup();
								break;
							}
							}
						}
						else
						{
							GUI.BeginGroup(new Rect(guioffsetx + aspectx * 302f + j * (aspectx * 80f), topOffset + aspecty * 172f + i * (aspecty * 66f), aspectx * 63f, aspecty * 63f));
							gMain.LevelSkillFull[levelIndex].bSelected = GUI.Toggle(new Rect(aspectx * (0f - 418f), aspecty * (0f - 72f), aspectx * 1024f, aspecty * 1024f), gMain.LevelSkillFull[levelIndex].bSelected, string.Empty, MenuGuiSkin2.customStyles[1]);
							GUI.skin = MainMenuFont26;
							GUIStyle numberStyle = GUI.skin.GetStyle("Label");
							numberStyle.normal.textColor = new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue);
							numberStyle.alignment = TextAnchor.MiddleCenter;
							GUI.Label(new Rect(aspectx * 0f, aspecty * 7f, aspectx * 63f, aspecty * 63f), Convert.ToString(gMain.LevelSkillFull[levelIndex].GetLevelNum()));
							GUI.EndGroup();
						}
						// The index advances for every cell, locked or not, so it stays in step
						// with the row and column.
						levelIndex++;
					}
				}
				// The description bar is drawn only in the branch where the grid is drawn, at y
				// 436.
				GUI.BeginGroup(new Rect(guioffsetx + aspectx * 80f, topOffset + aspecty * 436f, aspectx * 671f, aspecty * 56f), string.Empty);
				GUI.Label(new Rect(aspectx * (0f - 22f), aspecty * (0f - 824f), aspectx * 1024f, aspecty * 1024f), string.Empty, MenuGuiSkin2.customStyles[0]);
				GUI.skin = GarageMenuFontSkin20;
				labelStyle = GUI.skin.GetStyle("Label");
				labelStyle.normal.textColor = new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue);
				GUI.Label(new Rect(aspectx * 110f, 0f, aspectx * 471f, aspecty * 56f), gMain.ModeDescriptor[gMain.GameMode]);
				GUI.EndGroup();
			}
			else
			{
				// The unlock window replaces the grid and description bar for this frame. The mode
				// banner and caption above are still drawn.
				ShowLevelUnlockWindow_iphone();
			}
		}
		if (gMain.GameMode == (int)GameMain.GameModeNum.HAULAGE)
		{
			GUI.BeginGroup(new Rect(guioffsetx + aspectx * 66f, topOffset + aspecty * 223f, aspectx * 215f, aspecty * 89f));
			GUI.Label(new Rect(aspectx * (0f - 15f), aspecty * (0f - 417f), aspectx * 1024f, aspecty * 1024f), string.Empty, MenuGuiSkin2.customStyles[0]);
			GUI.EndGroup();
			GUI.skin = MainMenuFont10;
			GUIStyle labelStyle = GUI.skin.GetStyle("Label");
			labelStyle.normal.textColor = new Color32(byte.MaxValue, byte.MaxValue, 0, byte.MaxValue);
			labelStyle.alignment = TextAnchor.MiddleCenter;
			GUI.Label(new Rect(guioffsetx + aspectx * 66f, topOffset + aspecty * 190f, aspectx * 215f, aspecty * 32f), gMain.GameModeNames[(int)GameMain.GameModeNum.HAULAGE]);
			// Haulage repeats the skill grid layout and image offsets, but uses MainMenuFont12 for
			// the numbers, 8 units down.
			int levelIndex = 0;
			if (!bShowLevelUnlockMessageWindow)
			{
				for (int k = 0; k < 3; k++)
				{
					for (int l = 0; l < 5; l++)
					{
						// The selection state is saved before the toggle so that a click sound can
						// be played only when this frame's toggle actually changed it.
						bool bSelected = gMain.LevelHaulage[levelIndex].bSelected;
						if (gMain.LevelHaulage[levelIndex].isUnlocked())
						{
							switch (gMain.LevelHaulage[levelIndex].GetStarNum())
							{
							case 0:
							{
								GUI.BeginGroup(new Rect(guioffsetx + aspectx * 302f + l * (aspectx * 80f), topOffset + aspecty * 172f + k * (aspecty * 66f), aspectx * 63f, aspecty * 63f));
								gMain.LevelHaulage[levelIndex].bSelected = GUI.Toggle(new Rect(aspectx * (0f - 722f), aspecty * (0f - 72f), aspectx * 1024f, aspecty * 1024f), gMain.LevelHaulage[levelIndex].bSelected, string.Empty, MenuGuiSkin2.customStyles[1]);
								GUI.skin = MainMenuFont12;
								GUIStyle numberStyle = GUI.skin.GetStyle("Label");
								numberStyle.normal.textColor = new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue);
								numberStyle.alignment = TextAnchor.MiddleCenter;
								GUI.Label(new Rect(aspectx * 0f, aspecty * 8f, aspectx * 63f, aspecty * 63f), Convert.ToString(gMain.LevelHaulage[levelIndex].GetLevelNum()));
								GUI.EndGroup();
								break;
							}
							case 1:
							{
								GUI.BeginGroup(new Rect(guioffsetx + aspectx * 302f + l * (aspectx * 80f), topOffset + aspecty * 172f + k * (aspecty * 66f), aspectx * 63f, aspecty * 63f));
								gMain.LevelHaulage[levelIndex].bSelected = GUI.Toggle(new Rect(aspectx * (0f - 645f), aspecty * (0f - 72f), aspectx * 1024f, aspecty * 1024f), gMain.LevelHaulage[levelIndex].bSelected, string.Empty, MenuGuiSkin2.customStyles[1]);
								GUI.skin = MainMenuFont12;
								GUIStyle numberStyle = GUI.skin.GetStyle("Label");
								numberStyle.normal.textColor = new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue);
								numberStyle.alignment = TextAnchor.MiddleCenter;
								GUI.Label(new Rect(aspectx * 0f, aspecty * 8f, aspectx * 63f, aspecty * 63f), Convert.ToString(gMain.LevelHaulage[levelIndex].GetLevelNum()));
								GUI.EndGroup();
								break;
							}
							case 2:
							{
								GUI.BeginGroup(new Rect(guioffsetx + aspectx * 302f + l * (aspectx * 80f), topOffset + aspecty * 172f + k * (aspecty * 66f), aspectx * 63f, aspecty * 63f));
								gMain.LevelHaulage[levelIndex].bSelected = GUI.Toggle(new Rect(aspectx * (0f - 568f), aspecty * (0f - 72f), aspectx * 1024f, aspecty * 1024f), gMain.LevelHaulage[levelIndex].bSelected, string.Empty, MenuGuiSkin2.customStyles[1]);
								GUI.skin = MainMenuFont12;
								GUIStyle numberStyle = GUI.skin.GetStyle("Label");
								numberStyle.normal.textColor = new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue);
								numberStyle.alignment = TextAnchor.MiddleCenter;
								GUI.Label(new Rect(aspectx * 0f, aspecty * 8f, aspectx * 63f, aspecty * 63f), Convert.ToString(gMain.LevelHaulage[levelIndex].GetLevelNum()));
								GUI.EndGroup();
								break;
							}
							case 3:
							{
								GUI.BeginGroup(new Rect(guioffsetx + aspectx * 302f + l * (aspectx * 80f), topOffset + aspecty * 172f + k * (aspecty * 66f), aspectx * 63f, aspecty * 63f));
								gMain.LevelHaulage[levelIndex].bSelected = GUI.Toggle(new Rect(aspectx * (0f - 493f), aspecty * (0f - 72f), aspectx * 1024f, aspecty * 1024f), gMain.LevelHaulage[levelIndex].bSelected, string.Empty, MenuGuiSkin2.customStyles[1]);
								GUI.skin = MainMenuFont12;
								GUIStyle numberStyle = GUI.skin.GetStyle("Label");
								numberStyle.normal.textColor = new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue);
								numberStyle.alignment = TextAnchor.MiddleCenter;
								GUI.Label(new Rect(aspectx * 0f, aspecty * 8f, aspectx * 63f, aspecty * 63f), Convert.ToString(gMain.LevelHaulage[levelIndex].GetLevelNum()));
								GUI.EndGroup();
								break;
							}
							}
						}
						else
						{
							GUI.BeginGroup(new Rect(guioffsetx + aspectx * 302f + l * (aspectx * 80f), topOffset + aspecty * 172f + k * (aspecty * 66f), aspectx * 63f, aspecty * 63f));
							gMain.LevelHaulage[levelIndex].bSelected = GUI.Toggle(new Rect(aspectx * (0f - 418f), aspecty * (0f - 72f), aspectx * 1024f, aspecty * 1024f), gMain.LevelHaulage[levelIndex].bSelected, string.Empty, MenuGuiSkin2.customStyles[1]);
							GUI.skin = MainMenuFont12;
							GUIStyle numberStyle = GUI.skin.GetStyle("Label");
							numberStyle.normal.textColor = new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue);
							numberStyle.alignment = TextAnchor.MiddleCenter;
							GUI.Label(new Rect(aspectx * 0f, aspecty * 8f, aspectx * 63f, aspecty * 63f), Convert.ToString(gMain.LevelHaulage[levelIndex].GetLevelNum()));
							GUI.EndGroup();
						}
						// A change in either direction plays the button sound once for that cell.
						if (bSelected != gMain.LevelHaulage[levelIndex].bSelected)
						{
							ButtonSound.PlayOneShot(ButtonSound.clip);
						}
						levelIndex++;
					}
				}
				GUI.BeginGroup(new Rect(guioffsetx + aspectx * 80f, topOffset + aspecty * 436f, aspectx * 671f, aspecty * 56f), string.Empty);
				GUI.Label(new Rect(aspectx * (0f - 22f), aspecty * (0f - 824f), aspectx * 1024f, aspecty * 1024f), string.Empty, MenuGuiSkin2.customStyles[0]);
				GUI.skin = MainMenuFont6;
				labelStyle = GUI.skin.GetStyle("Label");
				labelStyle.normal.textColor = new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue);
				GUI.Label(new Rect(aspectx * 110f, 0f, aspectx * 471f, aspecty * 56f), gMain.ModeDescriptor[gMain.GameMode]);
				GUI.EndGroup();
			}
			else
			{
				ShowLevelUnlockWindow_iphone();
			}
		}
		// Practice has no grid. Its description bar sits at y 406 instead of 436 and does not
		// depend on the unlock message window.
		if (gMain.GameMode == (int)GameMain.GameModeNum.PRACTICE)
		{
			GUI.BeginGroup(new Rect(guioffsetx + aspectx * 66f, topOffset + aspecty * 223f, aspectx * 215f, aspecty * 89f));
			GUI.Label(new Rect(aspectx * (0f - 15f), aspecty * (0f - 614f), aspectx * 1024f, aspecty * 1024f), string.Empty, MenuGuiSkin2.customStyles[0]);
			GUI.EndGroup();
			GUI.skin = MainMenuFont10;
			GUIStyle labelStyle = GUI.skin.GetStyle("Label");
			// The practice caption uses its own yellow-green colour instead of the pure yellow
			// used for the other captions.
			labelStyle.normal.textColor = new Color32(238, 251, 66, byte.MaxValue);
			labelStyle.alignment = TextAnchor.MiddleCenter;
			GUI.Label(new Rect(guioffsetx + aspectx * 66f, topOffset + aspecty * 190f, aspectx * 215f, aspecty * 32f), gMain.GameModeNames[(int)GameMain.GameModeNum.PRACTICE]);
			GUI.BeginGroup(new Rect(guioffsetx + aspectx * 80f, topOffset + aspecty * 406f, aspectx * 671f, aspecty * 56f), string.Empty);
			GUI.Label(new Rect(aspectx * (0f - 22f), aspecty * (0f - 824f), aspectx * 1024f, aspecty * 1024f), string.Empty, MenuGuiSkin2.customStyles[0]);
			GUI.skin = MainMenuFont6;
			labelStyle = GUI.skin.GetStyle("Label");
			labelStyle.normal.textColor = new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue);
			GUI.Label(new Rect(aspectx * 110f, 0f, aspectx * 471f, aspecty * 56f), gMain.ModeDescriptor[gMain.GameMode]);
			GUI.EndGroup();
		}
		// Back and Next are hidden while the unlock message window is open, so the stack cannot
		// move under it.
		if (!bShowLevelUnlockMessageWindow)
		{
			GUI.skin = MainMenuFont10;
			GUI.BeginGroup(new Rect(guioffsetx + aspectx * 57f, topOffset + aspecty * 436f, aspectx * 121f, aspecty * 55f));
			// Same pop as on the mode screen: stateIndex is decremented and its stored state
			// becomes current.
			if (GUI.Button(new Rect(aspectx * (0f - 38f), aspecty * (0f - 344f), aspectx * 1024f, aspecty * 1024f), string.Empty, MenuGuiSkin.customStyles[1]))
			{
				ButtonSound.PlayOneShot(ButtonSound.clip);
				gMain.OldState = stateManager[stateIndex];
				stateIndex--;
				gMain.GameState = stateManager[stateIndex];
			}
			GUIStyle labelStyle = GUI.skin.GetStyle("Label");
			labelStyle.normal.textColor = new Color32(byte.MaxValue, byte.MaxValue, 0, byte.MaxValue);
			GUI.Label(new Rect(0f, aspecty * 0f, aspectx * 121f, aspecty * 55f), "Back");
			GUI.EndGroup();
			GUI.skin = MainMenuFont10;
			GUI.BeginGroup(new Rect(guioffsetx + aspectx * 683f, topOffset + aspecty * 436f, aspectx * 121f, aspecty * 55f));
			if (GUI.Button(new Rect(aspectx * (0f - 38f), aspecty * (0f - 344f), aspectx * 1024f, aspecty * 1024f), string.Empty, MenuGuiSkin.customStyles[1]))
			{
				ButtonSound.PlayOneShot(ButtonSound.clip);
				// tractorIndex starts at 0, so practice mode always checks the first tractor.
				// GetLevelNeedTractor is treated as 1-based, and subtracting 1 turns it into an
				// index into buyedTractor.
				int tractorIndex = 0;
				if (gMain.GameMode == (int)GameMain.GameModeNum.SKILLFULL)
				{
					// The required tractor comes from the level at CurrentSkillFullLevel. That
					// index is kept elsewhere, not chosen by the toggles in this method.
					tractorIndex = gMain.LevelSkillFull[gMain.CurrentSkillFullLevel].GetLevelNeedTractor() - 1;
				}
				else if (gMain.GameMode == (int)GameMain.GameModeNum.HAULAGE)
				{
					tractorIndex = gMain.LevelHaulage[gMain.CurrentHaulageLevel].GetLevelNeedTractor() - 1;
					// The start event names the level 1-based and reports the previous level's
					// stars. For CurrentHaulageLevel 3, the event is "delivery_level4_start_click"
					// with the star count of level index 2.
					if (gMain.CurrentHaulageLevel > 0)
					{
						string prevStars = $"{gMain.LevelHaulage[gMain.CurrentHaulageLevel - 1].GetStarNum()}";
						string eventName = $"delivery_level{gMain.CurrentHaulageLevel + 1}_start_click";
						Dictionary<string, string> parameters = new Dictionary<string, string>();
						parameters.Add("prevLevelstar", prevStars);
						FlurryAndroid.logEvent(eventName, parameters, false);
					}
					else
					{
						// The first level has no predecessor, so "0" is sent as its previous star
						// count.
						string prevStars = "0";
						string eventName = $"delivery_level{gMain.CurrentHaulageLevel + 1}_start_click";
						Dictionary<string, string> parameters = new Dictionary<string, string>();
						parameters.Add("prevLevelstar", prevStars);
						FlurryAndroid.logEvent(eventName, parameters, false);
					}
				}
				// A value of 1 in buyedTractor means the tractor is owned. Any other value sends
				// the player to the buy screen instead of starting the level.
				if (gMain.buyedTractor[tractorIndex] == 1)
				{
					// The owned tractor becomes the selected car, and the finish and success
					// window flags are cleared so that the new run does not start with an old
					// result showing.
					gMain.SelectedCar = tractorIndex;
					gMain.bShowTurnFinishedWindow = false;
					gMain.bLevelFinished = false;
					bShowSuccesWindow = false;
					// Only haulage restarts the level before starting. Skill and practice set
					// levelStart without calling RestartLevel.
					if (gMain.GameMode == (int)GameMain.GameModeNum.HAULAGE)
					{
						gMain.RestartLevel();
					}
					gMain.levelStart = true;
					gMain.OldState = stateManager[stateIndex];
					stateIndex++;
					// Starting pushes the TURNDATA state. Back from there returns to this
					// selector.
					stateManager[stateIndex] = (int)GameMain.GameStates.TURNDATA;
					gMain.GameState = stateManager[stateIndex];
				}
				else
				{
					gMain.OldState = stateManager[stateIndex];
					stateIndex++;
					stateManager[stateIndex] = (int)GameMain.GameStates.TRACTORBUY;
					gMain.GameState = stateManager[stateIndex];
					// The analytics name is 1-based: tractorIndex 2 is reported as "Traktor3".
					string tractorName = $"Traktor{tractorIndex + 1}";
					Dictionary<string, string> tractorParams = new Dictionary<string, string>();
					tractorParams.Add("traktor", tractorName);
					FlurryAndroid.logEvent("Delivery buytractor screen", tractorParams, false);
				}
			}
			labelStyle = GUI.skin.GetStyle("Label");
			labelStyle.normal.textColor = new Color32(byte.MaxValue, byte.MaxValue, 0, byte.MaxValue);
			GUI.Label(new Rect(0f, aspecty * 0f, aspectx * 121f, aspecty * 55f), "Next");
			GUI.EndGroup();
			// The unlock-all button is drawn only when bShowAllUnlockButton is set, and it shares
			// the same hidden-while-unlock-window rule as Back and Next.
			if (bShowAllUnlockButton)
			{
				GUI.BeginGroup(new Rect(guioffsetx + aspectx * 702f, topOffset + aspecty * 229f, aspectx * 84f, aspecty * 84f));
				// A press pushes UNLOCKALL onto the stack in the same way as the other forward
				// moves, then logs the click.
				if (GUI.Button(new Rect(aspectx * (0f - 414f), aspecty * (0f - 572f), aspectx * 1024f, aspecty * 1024f), string.Empty, MenuGuiSkin2.customStyles[1]))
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
}
