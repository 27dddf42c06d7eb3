/*
 * Draws the iPad level-select screen and the unlock-all offer window with Unity's immediate-mode
 * GUI, where each call both paints a control and reports its input for the current GUI pass. The
 * selector shows a heading and a descriptor banner for the current game mode. For the skill and
 * haulage modes it also shows a 3 by 5 grid of level toggles. Back and Next buttons move through
 * stateManager, used as a stack whose top is stateIndex, with OldState and GameState updated on
 * every move. Next finds the tractor the current level needs and either starts the level or pushes
 * the tractor purchase state. The unlock-all button pushes UNLOCKALL, and the offer window either
 * spends coins and pops back, or switches to a not-enough-coins view through bNotEnoughCoins.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public partial class GuiMain : MonoBehaviour
{
	/// <summary>
	/// Positions and sizes are layout values multiplied by aspectx and aspecty, with guioffsetx
	/// added horizontally. Sprites are drawn as a 1024x1024 label, toggle or button placed at a
	/// negative offset inside a small group. The group clips everything outside its rectangle, so
	/// the offset decides which region of the style's texture shows through.
	/// </summary>
	private void PlayScreenLevelSelector_iPad()
	{
		// Truncated to whole pixels before the scaled offsets are added. For example, aspecty 1.5
		// gives 150 and aspecty 0.9 gives 90.
		int baseY = (int)(100f * this.aspecty);
		if (this.gMain.GameMode == (int)GameMain.GameModeNum.SKILLFULL)
		{
			// Mode emblem: the offset of -228 picks this mode's region of the atlas inside the
			// 215x89 clip. Haulage and practice use the same group with -417 and -614.
			GUI.BeginGroup(new Rect(this.guioffsetx + this.aspectx * 66f, baseY + this.aspecty * 223f, this.aspectx * 215f, this.aspecty * 89f));
			GUI.Label(new Rect(this.aspectx * -15f, this.aspecty * -228f, this.aspectx * 1024f, this.aspecty * 1024f), string.Empty, this.MenuGuiSkin2.customStyles[0]);
			GUI.EndGroup();
			GUI.skin = this.MainMenuFont16;
			// GetStyle returns the skin's shared Label style rather than a copy. The colour and
			// alignment set here therefore stay on that skin for every later label drawn with it,
			// on this pass and later ones. That is why each block sets the colour again before
			// drawing its text.
			GUIStyle labelStyle = GUI.skin.GetStyle("Label");
			labelStyle.normal.textColor = new Color32(238, 251, 66, byte.MaxValue);
			labelStyle.alignment = TextAnchor.MiddleCenter;
			GUI.Label(new Rect(this.guioffsetx + this.aspectx * 66f, baseY + this.aspecty * 190f, this.aspectx * 215f, this.aspecty * 32f), this.gMain.GameModeNames[(int)GameMain.GameModeNum.SKILLFULL]);
			// While the unlock message window is up, it replaces the grid and the descriptor
			// banner. The Back, Next and unlock-all buttons further down are hidden as well.
			if (!this.bShowLevelUnlockMessageWindow)
			{
				// levelIndex walks LevelSkillFull from 0 to 14 in row order, so the array needs at
				// least 15 entries. For example, row i=1 and column j=2 is index 7. It is drawn at
				// x = guioffsetx + aspectx*(302+160) = guioffsetx + 462*aspectx and y = baseY +
				// aspecty*(172+66) = baseY + 238*aspecty.
				int levelIndex = 0;
				for (int i = 0; i < 3; i++)
				{
					for (int j = 0; j < 5; j++)
					{
						// The branches differ only in the toggle's horizontal atlas offset. A
						// locked level uses -418; unlocked levels use -722 for 0 stars, -645 for
						// 1, -568 for 2 and -493 for 3. An unlocked level with any other star
						// count draws nothing and leaves a gap in the grid, while levelIndex still
						// advances.
						if (this.gMain.LevelSkillFull[levelIndex].isUnlocked())
						{
							int starNum = this.gMain.LevelSkillFull[levelIndex].GetStarNum();
							if (starNum != 0)
							{
								if (starNum != 1)
								{
									if (starNum != 2)
									{
										if (starNum == 3)
										{
											GUI.BeginGroup(new Rect(this.guioffsetx + this.aspectx * 302f + j * (this.aspectx * 80f), baseY + this.aspecty * 172f + i * (this.aspecty * 66f), this.aspectx * 63f, this.aspecty * 63f));
											// GUI.Toggle returns the toggled value, which is
											// written straight back into bSelected. A click
											// therefore changes the level object itself, and
											// nothing in this loop clears bSelected on the other
											// levels.
											this.gMain.LevelSkillFull[levelIndex].bSelected = GUI.Toggle(new Rect(this.aspectx * -493f, this.aspecty * -72f, this.aspectx * 1024f, this.aspecty * 1024f), this.gMain.LevelSkillFull[levelIndex].bSelected, string.Empty, this.MenuGuiSkin2.customStyles[1]);
											// The skin switch is not undone after the cell.
											// MainMenuFont26 stays active until the banner below
											// sets GarageMenuFontSkin20.
											GUI.skin = this.MainMenuFont26;
											labelStyle = GUI.skin.GetStyle("Label");
											labelStyle.normal.textColor = new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue);
											labelStyle.alignment = TextAnchor.MiddleCenter;
											// The label shows GetLevelNum from the level object,
											// not levelIndex + 1. It is drawn 7 units down inside
											// the 63x63 clip to sit on the tile.
											GUI.Label(new Rect(this.aspectx * 0f, this.aspecty * 7f, this.aspectx * 63f, this.aspecty * 63f), Convert.ToString(this.gMain.LevelSkillFull[levelIndex].GetLevelNum()));
											GUI.EndGroup();
										}
									}
									else
									{
										GUI.BeginGroup(new Rect(this.guioffsetx + this.aspectx * 302f + j * (this.aspectx * 80f), baseY + this.aspecty * 172f + i * (this.aspecty * 66f), this.aspectx * 63f, this.aspecty * 63f));
										this.gMain.LevelSkillFull[levelIndex].bSelected = GUI.Toggle(new Rect(this.aspectx * -568f, this.aspecty * -72f, this.aspectx * 1024f, this.aspecty * 1024f), this.gMain.LevelSkillFull[levelIndex].bSelected, string.Empty, this.MenuGuiSkin2.customStyles[1]);
										GUI.skin = this.MainMenuFont26;
										labelStyle = GUI.skin.GetStyle("Label");
										labelStyle.normal.textColor = new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue);
										labelStyle.alignment = TextAnchor.MiddleCenter;
										GUI.Label(new Rect(this.aspectx * 0f, this.aspecty * 7f, this.aspectx * 63f, this.aspecty * 63f), Convert.ToString(this.gMain.LevelSkillFull[levelIndex].GetLevelNum()));
										GUI.EndGroup();
									}
								}
								else
								{
									GUI.BeginGroup(new Rect(this.guioffsetx + this.aspectx * 302f + j * (this.aspectx * 80f), baseY + this.aspecty * 172f + i * (this.aspecty * 66f), this.aspectx * 63f, this.aspecty * 63f));
									this.gMain.LevelSkillFull[levelIndex].bSelected = GUI.Toggle(new Rect(this.aspectx * -645f, this.aspecty * -72f, this.aspectx * 1024f, this.aspecty * 1024f), this.gMain.LevelSkillFull[levelIndex].bSelected, string.Empty, this.MenuGuiSkin2.customStyles[1]);
									GUI.skin = this.MainMenuFont26;
									labelStyle = GUI.skin.GetStyle("Label");
									labelStyle.normal.textColor = new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue);
									labelStyle.alignment = TextAnchor.MiddleCenter;
									GUI.Label(new Rect(this.aspectx * 0f, this.aspecty * 7f, this.aspectx * 63f, this.aspecty * 63f), Convert.ToString(this.gMain.LevelSkillFull[levelIndex].GetLevelNum()));
									GUI.EndGroup();
								}
							}
							else
							{
								GUI.BeginGroup(new Rect(this.guioffsetx + this.aspectx * 302f + j * (this.aspectx * 80f), baseY + this.aspecty * 172f + i * (this.aspecty * 66f), this.aspectx * 63f, this.aspecty * 63f));
								this.gMain.LevelSkillFull[levelIndex].bSelected = GUI.Toggle(new Rect(this.aspectx * -722f, this.aspecty * -72f, this.aspectx * 1024f, this.aspecty * 1024f), this.gMain.LevelSkillFull[levelIndex].bSelected, string.Empty, this.MenuGuiSkin2.customStyles[1]);
								GUI.skin = this.MainMenuFont26;
								labelStyle = GUI.skin.GetStyle("Label");
								labelStyle.normal.textColor = new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue);
								labelStyle.alignment = TextAnchor.MiddleCenter;
								GUI.Label(new Rect(this.aspectx * 0f, this.aspecty * 7f, this.aspectx * 63f, this.aspecty * 63f), Convert.ToString(this.gMain.LevelSkillFull[levelIndex].GetLevelNum()));
								GUI.EndGroup();
							}
						}
						else
						{
							GUI.BeginGroup(new Rect(this.guioffsetx + this.aspectx * 302f + j * (this.aspectx * 80f), baseY + this.aspecty * 172f + i * (this.aspecty * 66f), this.aspectx * 63f, this.aspecty * 63f));
							this.gMain.LevelSkillFull[levelIndex].bSelected = GUI.Toggle(new Rect(this.aspectx * -418f, this.aspecty * -72f, this.aspectx * 1024f, this.aspecty * 1024f), this.gMain.LevelSkillFull[levelIndex].bSelected, string.Empty, this.MenuGuiSkin2.customStyles[1]);
							GUI.skin = this.MainMenuFont26;
							labelStyle = GUI.skin.GetStyle("Label");
							labelStyle.normal.textColor = new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue);
							labelStyle.alignment = TextAnchor.MiddleCenter;
							GUI.Label(new Rect(this.aspectx * 0f, this.aspecty * 7f, this.aspectx * 63f, this.aspecty * 63f), Convert.ToString(this.gMain.LevelSkillFull[levelIndex].GetLevelNum()));
							GUI.EndGroup();
						}
						// The index advances after every cell, whatever branch ran, so it stays
						// tied to the cell's grid position.
						levelIndex++;
					}
				}
				// Descriptor banner: the text comes from ModeDescriptor indexed by GameMode,
				// beside a background region taken at offset -824.
				GUI.BeginGroup(new Rect(this.guioffsetx + this.aspectx * 80f, baseY + this.aspecty * 426f, this.aspectx * 671f, this.aspecty * 56f), string.Empty);
				GUI.Label(new Rect(this.aspectx * -22f, this.aspecty * -824f, this.aspectx * 1024f, this.aspecty * 1024f), string.Empty, this.MenuGuiSkin2.customStyles[0]);
				GUI.skin = this.GarageMenuFontSkin20;
				labelStyle = GUI.skin.GetStyle("Label");
				labelStyle.normal.textColor = new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue);
				GUI.Label(new Rect(this.aspectx * 110f, 0f, this.aspectx * 471f, this.aspecty * 56f), this.gMain.ModeDescriptor[this.gMain.GameMode]);
				GUI.EndGroup();
			}
			else
			{
				this.ShowLevelUnlockWindow_iPad();
			}
		}
		// These mode checks are separate ifs, but GameMode holds one value, so at most one block
		// runs per pass. This block repeats the skill layout for LevelHaulage with different font
		// skins, and adds a click sound when a toggle changes.
		if (this.gMain.GameMode == (int)GameMain.GameModeNum.HAULAGE)
		{
			GUI.BeginGroup(new Rect(this.guioffsetx + this.aspectx * 66f, baseY + this.aspecty * 223f, this.aspectx * 215f, this.aspecty * 89f));
			GUI.Label(new Rect(this.aspectx * -15f, this.aspecty * -417f, this.aspectx * 1024f, this.aspecty * 1024f), string.Empty, this.MenuGuiSkin2.customStyles[0]);
			GUI.EndGroup();
			GUI.skin = this.GarageMenuFontSkin20;
			GUIStyle haulageStyle = GUI.skin.GetStyle("Label");
			haulageStyle.normal.textColor = new Color32(238, 251, 66, byte.MaxValue);
			haulageStyle.alignment = TextAnchor.MiddleCenter;
			GUI.Label(new Rect(this.guioffsetx + this.aspectx * 66f, baseY + this.aspecty * 190f, this.aspectx * 215f, this.aspecty * 32f), this.gMain.GameModeNames[(int)GameMain.GameModeNum.HAULAGE]);
			int haulageIndex = 0;
			if (!this.bShowLevelUnlockMessageWindow)
			{
				for (int i = 0; i < 3; i++)
				{
					for (int j = 0; j < 5; j++)
					{
						// The state is captured before the toggle is drawn. The comparison after
						// the branches then plays the sound only on the pass where the player
						// flipped this level.
						bool wasSelected = this.gMain.LevelHaulage[haulageIndex].bSelected;
						if (this.gMain.LevelHaulage[haulageIndex].isUnlocked())
						{
							int starNum = this.gMain.LevelHaulage[haulageIndex].GetStarNum();
							if (starNum != 0)
							{
								if (starNum != 1)
								{
									if (starNum != 2)
									{
										if (starNum == 3)
										{
											GUI.BeginGroup(new Rect(this.guioffsetx + this.aspectx * 302f + j * (this.aspectx * 80f), baseY + this.aspecty * 172f + i * (this.aspecty * 66f), this.aspectx * 63f, this.aspecty * 63f));
											this.gMain.LevelHaulage[haulageIndex].bSelected = GUI.Toggle(new Rect(this.aspectx * -493f, this.aspecty * -72f, this.aspectx * 1024f, this.aspecty * 1024f), this.gMain.LevelHaulage[haulageIndex].bSelected, string.Empty, this.MenuGuiSkin2.customStyles[1]);
											GUI.skin = this.MainMenuFont26;
											haulageStyle = GUI.skin.GetStyle("Label");
											haulageStyle.normal.textColor = new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue);
											haulageStyle.alignment = TextAnchor.MiddleCenter;
											GUI.Label(new Rect(this.aspectx * 0f, this.aspecty * 7f, this.aspectx * 63f, this.aspecty * 63f), Convert.ToString(this.gMain.LevelHaulage[haulageIndex].GetLevelNum()));
											GUI.EndGroup();
										}
									}
									else
									{
										GUI.BeginGroup(new Rect(this.guioffsetx + this.aspectx * 302f + j * (this.aspectx * 80f), baseY + this.aspecty * 172f + i * (this.aspecty * 66f), this.aspectx * 63f, this.aspecty * 63f));
										this.gMain.LevelHaulage[haulageIndex].bSelected = GUI.Toggle(new Rect(this.aspectx * -568f, this.aspecty * -72f, this.aspectx * 1024f, this.aspecty * 1024f), this.gMain.LevelHaulage[haulageIndex].bSelected, string.Empty, this.MenuGuiSkin2.customStyles[1]);
										GUI.skin = this.MainMenuFont26;
										haulageStyle = GUI.skin.GetStyle("Label");
										haulageStyle.normal.textColor = new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue);
										haulageStyle.alignment = TextAnchor.MiddleCenter;
										GUI.Label(new Rect(this.aspectx * 0f, this.aspecty * 7f, this.aspectx * 63f, this.aspecty * 63f), Convert.ToString(this.gMain.LevelHaulage[haulageIndex].GetLevelNum()));
										GUI.EndGroup();
									}
								}
								else
								{
									GUI.BeginGroup(new Rect(this.guioffsetx + this.aspectx * 302f + j * (this.aspectx * 80f), baseY + this.aspecty * 172f + i * (this.aspecty * 66f), this.aspectx * 63f, this.aspecty * 63f));
									this.gMain.LevelHaulage[haulageIndex].bSelected = GUI.Toggle(new Rect(this.aspectx * -645f, this.aspecty * -72f, this.aspectx * 1024f, this.aspecty * 1024f), this.gMain.LevelHaulage[haulageIndex].bSelected, string.Empty, this.MenuGuiSkin2.customStyles[1]);
									GUI.skin = this.MainMenuFont26;
									haulageStyle = GUI.skin.GetStyle("Label");
									haulageStyle.normal.textColor = new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue);
									haulageStyle.alignment = TextAnchor.MiddleCenter;
									GUI.Label(new Rect(this.aspectx * 0f, this.aspecty * 7f, this.aspectx * 63f, this.aspecty * 63f), Convert.ToString(this.gMain.LevelHaulage[haulageIndex].GetLevelNum()));
									GUI.EndGroup();
								}
							}
							else
							{
								GUI.BeginGroup(new Rect(this.guioffsetx + this.aspectx * 302f + j * (this.aspectx * 80f), baseY + this.aspecty * 172f + i * (this.aspecty * 66f), this.aspectx * 63f, this.aspecty * 63f));
								this.gMain.LevelHaulage[haulageIndex].bSelected = GUI.Toggle(new Rect(this.aspectx * -722f, this.aspecty * -72f, this.aspectx * 1024f, this.aspecty * 1024f), this.gMain.LevelHaulage[haulageIndex].bSelected, string.Empty, this.MenuGuiSkin2.customStyles[1]);
								GUI.skin = this.MainMenuFont26;
								haulageStyle = GUI.skin.GetStyle("Label");
								haulageStyle.normal.textColor = new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue);
								haulageStyle.alignment = TextAnchor.MiddleCenter;
								GUI.Label(new Rect(this.aspectx * 0f, this.aspecty * 7f, this.aspectx * 63f, this.aspecty * 63f), Convert.ToString(this.gMain.LevelHaulage[haulageIndex].GetLevelNum()));
								GUI.EndGroup();
							}
						}
						else
						{
							GUI.BeginGroup(new Rect(this.guioffsetx + this.aspectx * 302f + j * (this.aspectx * 80f), baseY + this.aspecty * 172f + i * (this.aspecty * 66f), this.aspectx * 63f, this.aspecty * 63f));
							this.gMain.LevelHaulage[haulageIndex].bSelected = GUI.Toggle(new Rect(this.aspectx * -418f, this.aspecty * -72f, this.aspectx * 1024f, this.aspecty * 1024f), this.gMain.LevelHaulage[haulageIndex].bSelected, string.Empty, this.MenuGuiSkin2.customStyles[1]);
							GUI.skin = this.MainMenuFont26;
							haulageStyle = GUI.skin.GetStyle("Label");
							haulageStyle.normal.textColor = new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue);
							haulageStyle.alignment = TextAnchor.MiddleCenter;
							GUI.Label(new Rect(this.aspectx * 0f, this.aspecty * 7f, this.aspectx * 63f, this.aspecty * 63f), Convert.ToString(this.gMain.LevelHaulage[haulageIndex].GetLevelNum()));
							GUI.EndGroup();
						}
						// Skill mode has no such check, so its toggles change silently.
						if (wasSelected != this.gMain.LevelHaulage[haulageIndex].bSelected)
						{
							this.ButtonSound.PlayOneShot(this.ButtonSound.clip);
						}
						haulageIndex++;
					}
				}
				// The banner sits at 416, ten units above the skill banner at 426.
				GUI.BeginGroup(new Rect(this.guioffsetx + this.aspectx * 80f, baseY + this.aspecty * 416f, this.aspectx * 671f, this.aspecty * 56f), string.Empty);
				GUI.Label(new Rect(this.aspectx * -22f, this.aspecty * -824f, this.aspectx * 1024f, this.aspecty * 1024f), string.Empty, this.MenuGuiSkin2.customStyles[0]);
				GUI.skin = this.MainMenuFont18;
				haulageStyle = GUI.skin.GetStyle("Label");
				haulageStyle.normal.textColor = new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue);
				GUI.Label(new Rect(this.aspectx * 110f, 0f, this.aspectx * 471f, this.aspecty * 56f), this.gMain.ModeDescriptor[this.gMain.GameMode]);
				GUI.EndGroup();
			}
			else
			{
				this.ShowLevelUnlockWindow_iPad();
			}
		}
		// Practice shows only its heading and banner, at 406. There is no level grid and no check
		// of the unlock message flag here.
		if (this.gMain.GameMode == (int)GameMain.GameModeNum.PRACTICE)
		{
			GUI.BeginGroup(new Rect(this.guioffsetx + this.aspectx * 66f, baseY + this.aspecty * 223f, this.aspectx * 215f, this.aspecty * 89f));
			GUI.Label(new Rect(this.aspectx * -15f, this.aspecty * -614f, this.aspectx * 1024f, this.aspecty * 1024f), string.Empty, this.MenuGuiSkin2.customStyles[0]);
			GUI.EndGroup();
			GUI.skin = this.GarageMenuFontSkin20;
			GUIStyle modeStyle = GUI.skin.GetStyle("Label");
			modeStyle.normal.textColor = new Color32(238, 251, 66, byte.MaxValue);
			modeStyle.alignment = TextAnchor.MiddleCenter;
			GUI.Label(new Rect(this.guioffsetx + this.aspectx * 66f, baseY + this.aspecty * 190f, this.aspectx * 215f, this.aspecty * 32f), this.gMain.GameModeNames[(int)GameMain.GameModeNum.PRACTICE]);
			GUI.BeginGroup(new Rect(this.guioffsetx + this.aspectx * 80f, baseY + this.aspecty * 406f, this.aspectx * 671f, this.aspecty * 56f), string.Empty);
			GUI.Label(new Rect(this.aspectx * -22f, this.aspecty * -824f, this.aspectx * 1024f, this.aspecty * 1024f), string.Empty, this.MenuGuiSkin2.customStyles[0]);
			GUI.skin = this.GarageMenuFontSkin20;
			modeStyle = GUI.skin.GetStyle("Label");
			modeStyle.normal.textColor = new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue);
			GUI.Label(new Rect(this.aspectx * 110f, 0f, this.aspectx * 471f, this.aspecty * 56f), this.gMain.ModeDescriptor[this.gMain.GameMode]);
			GUI.EndGroup();
		}
		// The navigation buttons are drawn for every mode, including practice. Only the unlock
		// message window hides them.
		if (!this.bShowLevelUnlockMessageWindow)
		{
			GUI.skin = this.GarageMenuFontSkin20;
			GUI.BeginGroup(new Rect(this.guioffsetx + this.aspectx * 57f, baseY + this.aspecty * 416f, this.aspectx * 121f, this.aspecty * 55f));
			// Back pops the stack: the current state goes to OldState, stateIndex drops by one,
			// and the entry below becomes GameState. stateIndex must be at least 1 here, or the
			// read at -1 throws.
			if (GUI.Button(new Rect(this.aspectx * -38f, this.aspecty * -344f, this.aspectx * 1024f, this.aspecty * 1024f), string.Empty, this.MenuGuiSkin.customStyles[1]))
			{
				this.ButtonSound.PlayOneShot(this.ButtonSound.clip);
				this.gMain.OldState = this.stateManager[this.stateIndex];
				this.stateIndex--;
				this.gMain.GameState = this.stateManager[this.stateIndex];
			}
			GUIStyle buttonStyle = GUI.skin.GetStyle("Label");
			buttonStyle.normal.textColor = new Color32(byte.MaxValue, byte.MaxValue, 0, byte.MaxValue);
			// The caption is drawn over the button sprite, filling the same 121x55 group, so the
			// button and its text share one clip.
			GUI.Label(new Rect(0f, this.aspecty * 0f, this.aspectx * 121f, this.aspecty * 55f), "Back");
			GUI.EndGroup();
			GUI.skin = this.GarageMenuFontSkin20;
			GUI.BeginGroup(new Rect(this.guioffsetx + this.aspectx * 683f, baseY + this.aspecty * 416f, this.aspectx * 121f, this.aspecty * 55f));
			if (GUI.Button(new Rect(this.aspectx * -38f, this.aspecty * -344f, this.aspectx * 1024f, this.aspecty * 1024f), string.Empty, this.MenuGuiSkin.customStyles[1]))
			{
				this.ButtonSound.PlayOneShot(this.ButtonSound.clip);
				// Stays 0 when the mode is neither skill nor haulage, so practice always checks
				// and selects the first tractor.
				int tractorIndex = 0;
				if (this.gMain.GameMode == (int)GameMain.GameModeNum.SKILLFULL)
				{
					// GetLevelNeedTractor is treated as 1-based. A return of 3 gives index 2 in
					// buyedTractor and SelectedCar.
					tractorIndex = this.gMain.LevelSkillFull[this.gMain.CurrentSkillFullLevel].GetLevelNeedTractor() - 1;
				}
				else if (this.gMain.GameMode == (int)GameMain.GameModeNum.HAULAGE)
				{
					tractorIndex = this.gMain.LevelHaulage[this.gMain.CurrentHaulageLevel].GetLevelNeedTractor() - 1;
					// The analytics event name uses the 1-based level number. CurrentHaulageLevel
					// 4 logs delivery_level5_start_click with prevLevelstar read from
					// LevelHaulage[3]. The first level has no previous level, so it sends "0".
					if (this.gMain.CurrentHaulageLevel > 0)
					{
						string prevLevelStar = string.Format("{0}", this.gMain.LevelHaulage[this.gMain.CurrentHaulageLevel - 1].GetStarNum());
						string eventName = string.Format("delivery_level{0}_start_click", this.gMain.CurrentHaulageLevel + 1);
						Dictionary<string, string> parameters = new Dictionary<string, string>
						{
							{
								"prevLevelstar",
								prevLevelStar
							}
						};
						FlurryAndroid.logEvent(eventName, parameters, false);
					}
					else
					{
						string eventName = string.Format("delivery_level{0}_start_click", this.gMain.CurrentHaulageLevel + 1);
						Dictionary<string, string> parameters = new Dictionary<string, string>
						{
							{
								"prevLevelstar",
								"0"
							}
						};
						FlurryAndroid.logEvent(eventName, parameters, false);
					}
				}
				// Only a value of 1 lets the level start. Any other value sends the player to the
				// tractor purchase state for that tractor.
				if (this.gMain.buyedTractor[tractorIndex] == 1)
				{
					this.gMain.SelectedCar = tractorIndex;
					// The finish and success flags are cleared before play, so the new run does
					// not start with the previous run's end windows showing.
					this.gMain.bShowTurnFinishedWindow = false;
					this.gMain.bLevelFinished = false;
					this.bShowSuccesWindow = false;
					if (this.gMain.GameMode == (int)GameMain.GameModeNum.HAULAGE)
					{
						// RestartLevel is called only for haulage. Skill levels start with just
						// the flags and levelStart.
						this.gMain.RestartLevel();
					}
					this.gMain.levelStart = true;
					// Push order matters. OldState is read before stateIndex moves, and the new
					// slot is then overwritten, which discards whatever state was stored above the
					// old top.
					this.gMain.OldState = this.stateManager[this.stateIndex];
					this.stateIndex++;
					this.stateManager[this.stateIndex] = (int)GameMain.GameStates.TURNDATA;
					this.gMain.GameState = this.stateManager[this.stateIndex];
				}
				else
				{
					this.gMain.OldState = this.stateManager[this.stateIndex];
					this.stateIndex++;
					this.stateManager[this.stateIndex] = (int)GameMain.GameStates.TRACTORBUY;
					this.gMain.GameState = this.stateManager[this.stateIndex];
					// The analytics name uses the 1-based tractor number, so index 2 is logged as
					// Traktor3.
					string traktorName = string.Format("Traktor{0}", tractorIndex + 1);
					Dictionary<string, string> parameters = new Dictionary<string, string>
					{
						{
							"traktor",
							traktorName
						}
					};
					FlurryAndroid.logEvent("Delivery buytractor screen", parameters, false);
				}
			}
			buttonStyle = GUI.skin.GetStyle("Label");
			buttonStyle.normal.textColor = new Color32(byte.MaxValue, byte.MaxValue, 0, byte.MaxValue);
			GUI.Label(new Rect(0f, this.aspecty * 0f, this.aspectx * 121f, this.aspecty * 55f), "Next");
			GUI.EndGroup();
			// Shown until a purchase in the offer window sets bShowAllUnlockButton to false.
			if (this.bShowAllUnlockButton)
			{
				GUI.BeginGroup(new Rect(this.guioffsetx + this.aspectx * 702f, baseY + this.aspecty * 229f, this.aspectx * 84f, this.aspecty * 84f));
				// The button pushes UNLOCKALL on the stack in the same way Next pushes its states,
				// then logs the click.
				if (GUI.Button(new Rect(this.aspectx * -414f, this.aspecty * -572f, this.aspectx * 1024f, this.aspecty * 1024f), string.Empty, this.MenuGuiSkin2.customStyles[1]))
				{
					this.ButtonSound.PlayOneShot(this.ButtonSound.clip);
					this.gMain.OldState = this.stateManager[this.stateIndex];
					this.stateIndex++;
					this.stateManager[this.stateIndex] = (int)GameMain.GameStates.UNLOCKALL;
					this.gMain.GameState = this.stateManager[this.stateIndex];
					FlurryAndroid.logEvent("delivery_unlock_all_click", false);
				}
				GUI.EndGroup();
			}
		}
	}

	/// <summary>
	/// Draws only while GameMode is haulage; in other modes the call draws nothing. bNotEnoughCoins
	/// switches between the price offer and a message telling the player to buy coins. Every button
	/// resets that flag, so the next visit opens on the offer again.
	/// </summary>
	private void ShowUnlockAllMessageWindow_iPad()
	{
		// Uses 110 rather than the selector's 100, which lowers the whole window by ten scaled
		// units.
		int baseY = (int)(110f * this.aspecty);
		if (this.gMain.GameMode == (int)GameMain.GameModeNum.HAULAGE)
		{
			// 4 is passed by ref, so countLockedAndMax2StarLevel can replace it. The count shown
			// in the text is whatever value the variable holds after the call. Both the price and
			// the count are recomputed on every GUI pass.
			int newTractorCount = 4;
			int unlockPrice = this.countLockedAndMax2StarLevel(ref newTractorCount);
			GUI.BeginGroup(new Rect(this.guioffsetx + this.aspectx * 227f, baseY + this.aspecty * 173f, this.aspectx * 397f, this.aspecty * 207f));
			GUI.Label(new Rect(this.aspectx * 0f, this.aspecty * 0f, this.aspectx * 1024f, this.aspecty * 1024f), string.Empty, this.MenuGuiSkin2.customStyles[0]);
			GUI.EndGroup();
			GUI.skin = this.GarageMenuFontSkin20;
			GUIStyle labelStyle = GUI.skin.GetStyle("Label");
			// The same Label style object is used for both views. The white text colour is
			// therefore set again at the start of each view, after the green price colour.
			if (!this.bNotEnoughCoins)
			{
				string modeName = this.gMain.GameModeNames[this.gMain.GameMode];
				labelStyle.normal.textColor = new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue);
				GUI.Label(new Rect(this.guioffsetx + this.aspectx * 230f, baseY + this.aspecty * 175f, this.aspectx * 400f, this.aspecty * 135f), modeName + "\nWould you like to unlock and play all of the levels included in the package now?\n" + Convert.ToString(newTractorCount) + " new traktors included!");
				// The format adds group separators. For example, 12500 shows as 12,500 FARM COINS
				// in a culture that groups with commas.
				string priceText = string.Format("{0:0,0} FARM COINS", unlockPrice);
				labelStyle.normal.textColor = new Color32(87, 240, 85, byte.MaxValue);
				GUI.Label(new Rect(this.guioffsetx + this.aspectx * 290f, baseY + this.aspecty * 300f, this.aspectx * 287f, this.aspecty * 50f), priceText);
				if (GUI.Button(new Rect(this.guioffsetx + this.aspectx * 542f, baseY + this.aspecty * 340f, this.aspectx * 100f, this.aspecty * 50f), "YES", this.MenuGuiSkin2.customStyles[2]))
				{
					this.ButtonSound.PlayOneShot(this.ButtonSound.clip);
					// Coins are checked only at the moment of the click. Too few coins switch to
					// the message view and spend nothing.
					if (this.gMain.CoinNum < unlockPrice)
					{
						this.bNotEnoughCoins = true;
					}
					else
					{
						// Order of a purchase: spend the coins, unlock, pop back to the selector,
						// then clear the flags. Clearing bShowAllUnlockButton hides the unlock-all
						// button on the level selector.
						this.gMain.SpendTapPoints(unlockPrice);
						this.UnlockAllLevelAndTractor();
						this.gMain.OldState = this.stateManager[this.stateIndex];
						this.stateIndex--;
						this.gMain.GameState = this.stateManager[this.stateIndex];
						this.bNotEnoughCoins = false;
						this.bShowAllUnlockButton = false;
						FlurryAndroid.logEvent("unlock_all_purcased", false);
					}
				}
				if (GUI.Button(new Rect(this.guioffsetx + this.aspectx * 237f, baseY + this.aspecty * 340f, this.aspectx * 100f, this.aspecty * 50f), "LATER", this.MenuGuiSkin2.customStyles[2]))
				{
					this.ButtonSound.PlayOneShot(this.ButtonSound.clip);
					// LATER pops back to the previous state without spending and leaves the
					// unlock-all button available.
					this.gMain.OldState = this.stateManager[this.stateIndex];
					this.stateIndex--;
					this.gMain.GameState = this.stateManager[this.stateIndex];
					this.bNotEnoughCoins = false;
				}
			}
			else
			{
				// Shown after a YES click with too few coins. It stays up until one of its two
				// buttons is pressed.
				string heading = "Not enough coins";
				labelStyle.normal.textColor = new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue);
				GUI.Label(new Rect(this.guioffsetx + this.aspectx * 290f, baseY + this.aspecty * 169f, this.aspectx * 287f, this.aspecty * 140f), heading + "\n\n\nOooops! You need more coins to unlock this package!");
				if (GUI.Button(new Rect(this.guioffsetx + this.aspectx * 257f, baseY + this.aspecty * 330f, this.aspectx * 100f, this.aspecty * 50f), "BUY COINS", this.MenuGuiSkin2.customStyles[2]))
				{
					this.ButtonSound.PlayOneShot(this.ButtonSound.clip);
					this.gMain.OldState = this.stateManager[this.stateIndex];
					this.stateIndex++;
					// BUY COINS pushes BUYSTATE on top of the unlock state rather than replacing
					// it. Popping back from the coin shop returns here, and because
					// bNotEnoughCoins is cleared first, the offer view shows with the price worked
					// out again.
					this.stateManager[this.stateIndex] = (int)GameMain.GameStates.BUYSTATE;
					this.gMain.GameState = this.stateManager[this.stateIndex];
					this.bNotEnoughCoins = false;
				}
				if (GUI.Button(new Rect(this.guioffsetx + this.aspectx * 512f, baseY + this.aspecty * 330f, this.aspectx * 100f, this.aspecty * 50f), "LATER", this.MenuGuiSkin2.customStyles[2]))
				{
					// Unlike BUY COINS, this LATER pops the unlock state and returns to the screen
					// below it, again clearing the flag.
					this.ButtonSound.PlayOneShot(this.ButtonSound.clip);
					this.gMain.OldState = this.stateManager[this.stateIndex];
					this.stateIndex--;
					this.gMain.GameState = this.stateManager[this.stateIndex];
					this.bNotEnoughCoins = false;
				}
			}
		}
	}
}
