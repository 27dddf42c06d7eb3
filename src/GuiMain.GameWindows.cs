/*
 * Draws the modal in-game windows: the cargo assignment, level success, two restart prompts,
 * pause, cargo-delivered and low-fuel messages. Each method is an immediate-mode GUI call. It
 * draws a scaled panel and then its buttons, and it changes state only on the frame a button
 * reports a click. That click changes flags on this class and on gMain, plays the click sound, and
 * in several windows logs an analytics event. All windows read the current level from
 * gMain.LevelHaulage at index CurrentHaulageLevel. The success and pause windows also move through
 * the stateManager/stateIndex stack.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;

public partial class GuiMain : MonoBehaviour
{
	private void ShowAssigmentWindow()
	{
		// Every window starts with the same panel. It is a group at 240,163 in reference units,
		// scaled by aspectx/aspecty and shifted right by guioffsetx, and the labels inside it use
		// coordinates relative to the group's corner.
		GUI.BeginGroup(new Rect(this.guioffsetx + ((this.aspectx * 240f)), (this.aspecty * 163f), (this.aspectx * 397f), (this.aspecty * 207f)));
		// The label is 1024×1024, but the 397×207 group clips it, so only the top-left region of
		// the style's image shows as the panel background.
		GUI.Label(new Rect((this.aspectx * 0f), (this.aspecty * 0f), (this.aspectx * 1024f), (this.aspecty * 1024f)), string.Empty, this.MenuGuiSkin2.customStyles[0]);
		GUI.skin = this.MainMenuFont26;
		GUIStyle labelStyle = GUI.skin.GetStyle("Label");
		// GetStyle returns the skin's own style object, so this colour and alignment stay on the
		// skin after this call; that is why every window sets them again before drawing text.
		labelStyle.normal.textColor = new Color32(238, 251, 66, 255);
		labelStyle.alignment = TextAnchor.MiddleCenter;
		GUI.Label(new Rect((this.aspectx * 5f), (this.aspecty * 7f), (this.aspectx * 397f), (this.aspecty * 60f)), "ACTUAL CARGO");
		LevelDescriptor levelDescriptor = this.gMain.LevelHaulage[this.gMain.CurrentHaulageLevel];
		// Both indexes must be in range: CurrentHaulageLevel for LevelHaulage and currentScenario
		// for that level's Scenarios.
		Scenario scenario = levelDescriptor.Scenarios[levelDescriptor.currentScenario];
		GUI.skin = this.MainMenuFont16;
		labelStyle = GUI.skin.GetStyle("Label");
		labelStyle.normal.textColor = new Color32(87, 240, 85, 255);
		labelStyle.alignment = TextAnchor.MiddleCenter;
		// The line break before "to the" splits the route over two lines of the 60-unit-high
		// label.
		string cargoText = scenario.sActual_cargo + " cargo from the " + scenario.sActual_cargo_start + "\n to the " + scenario.sActual_cargo_end;
		GUI.Label(new Rect((this.aspectx * 20f), (this.aspecty * 60f), (this.aspectx * 377f), (this.aspecty * 60f)), cargoText);
		GUI.EndGroup();
		GUI.skin = this.MainMenuFont26;
		// The button is drawn after EndGroup, so its rect is in screen-space reference units, not
		// relative to the panel.
		if (GUI.Button(new Rect(this.guioffsetx + ((this.aspectx * 430f)), (this.aspecty * 330f), (this.aspectx * 100f), (this.aspecty * 30f)), "OK", this.MenuGuiSkin2.customStyles[2]))
		{
			this.ButtonSound.PlayOneShot(this.ButtonSound.clip);
			// Cargo checks and the timer are both switched on only when this OK is clicked, and
			// then the game is resumed.
			this.gMain.bEnableCheckCargo = true;
			this.bShowAssignment = false;
			this.gMain.ShowIngameMenu(true);
			this.gMain.bEnableTimer = true;
			this.gMain.ResumeGame();
			// Only the level at index 0 raises the tutorial flag after the assignment is
			// confirmed.
			if (this.gMain.CurrentHaulageLevel == 0)
			{
				this.bShowTutorialWindow = true;
			}
		}
	}

	/// <summary>
	/// Everything up to the OK branch is recomputed on every call, because this method runs as an
	/// immediate-mode draw. Coins, stars, score and unlocks are committed only inside the OK
	/// branch, on the frame the button is clicked.
	/// </summary>
	public void ShowSuccesWindow()
	{
		string timeText = string.Empty;
		int score = 0;
		int maxCargoInLevel = this.gMain.LevelHaulage[this.gMain.CurrentHaulageLevel].MaxCargoInLevel;
		int lostCargoInLevel = this.gMain.LevelHaulage[this.gMain.CurrentHaulageLevel].LostCargoInLevel;
		// Worked example: MaxCargoInLevel 5, LostCargoInLevel 1, reward_fully_coins 100 and
		// reward_coins 20 give 4 × 100 = 400 coins here and 1 × 20 = 20 coins on the next line.
		int fullCargoCoins = (maxCargoInLevel - lostCargoInLevel) * this.gMain.LevelHaulage[this.gMain.CurrentHaulageLevel].reward_fully_coins;
		int lostCargoCoins = lostCargoInLevel * this.gMain.LevelHaulage[this.gMain.CurrentHaulageLevel].reward_coins;
		int stars = 0;
		// Reward type 0 rates stars by the time taken; any other type rates them by the count of
		// delivered cargo.
		if (this.gMain.LevelHaulage[this.gMain.CurrentHaulageLevel].actRevardType == 0)
		{
			// The time taken is rounded up to whole seconds, so 0.2 s counts as 1.
			int elapsedSeconds = Mathf.CeilToInt((float)this.gMain.restSeconds);
			int seconds = elapsedSeconds % 60;
			int minutes = elapsedSeconds / 60 % 60;
			// The leading field is whole hours: 125 s gives 00:02:05 and 3725 s gives 01:02:05.
			int hours = elapsedSeconds / 3600 % 24;
			// For time-rated levels score takes the rounded seconds here; for cargo-rated levels
			// it stays 0 until the OK branch recomputes it.
			score = elapsedSeconds;
			timeText = string.Format("{0:00}:{1:00}:{2:00}", hours, minutes, seconds);
			// The % 24 keeps the hour field between 0 and 23, so the string parses as a time of
			// day. Past a day it wraps: 90000 s formats as 01:00:00.
			DateTime timeTaken = DateTime.Parse(timeText);
			stars = this.gMain.LevelHaulage[this.gMain.CurrentHaulageLevel].GetRewardStarsNumInTime(timeTaken);
		}
		else
		{
			// The count of delivered cargo is passed here, which is 4 for the example with 5
			// maximum and 1 lost.
			stars = this.gMain.LevelHaulage[this.gMain.CurrentHaulageLevel].GetRewardStarsNumInCar(maxCargoInLevel - lostCargoInLevel);
		}
		// The bonus is 1000, 500 or 200 for 3, 2 or 1 stars, and 0 for any other count. Continuing
		// the example, 2 stars make the overall reward 400 + 20 + 500 = 920 coins.
		int starBonus = 0;
		if (stars == 3)
		{
			starBonus = 1000;
		}
		if (stars == 2)
		{
			starBonus = 500;
		}
		if (stars == 1)
		{
			starBonus = 200;
		}
		GUI.BeginGroup(new Rect(this.guioffsetx + ((this.aspectx * 240f)), (this.aspecty * 163f), (this.aspectx * 397f), (this.aspecty * 207f)));
		GUI.Label(new Rect((this.aspectx * 0f), (this.aspecty * 0f), (this.aspectx * 1024f), (this.aspecty * 1024f)), string.Empty, this.MenuGuiSkin2.customStyles[0]);
		GUI.skin = this.MainMenuFont26;
		GUIStyle labelStyle = GUI.skin.GetStyle("Label");
		labelStyle.normal.textColor = new Color32(238, 251, 66, 255);
		labelStyle.alignment = TextAnchor.MiddleCenter;
		GUI.Label(new Rect((this.aspectx * 0f), (this.aspecty * 7f), (this.aspectx * 397f), (this.aspecty * 60f)), "Succesfully finished");
		GUI.skin = this.MainMenuFont16;
		labelStyle = GUI.skin.GetStyle("Label");
		labelStyle.normal.textColor = new Color32(255, 255, 255, 255);
		labelStyle.alignment = TextAnchor.MiddleCenter;
		string fullyDeliveredText = string.Format("{0}/{1} cargo fully delivered\t\t{2} coins", maxCargoInLevel - lostCargoInLevel, maxCargoInLevel, fullCargoCoins);
		string barelyDeliveredText = string.Format("{0}/{1} cargo barely delivered\t\t{2} coins", lostCargoInLevel, maxCargoInLevel, lostCargoCoins);
		// These labels start 10 units left of the group and are 420 wide, more than the group's
		// 397, so the group clips their ends. The tabs in the text space the counts away from the
		// coin amounts.
		GUI.Label(new Rect((this.aspectx * -10f), (this.aspecty * 40f), (this.aspectx * 420f), (this.aspecty * 60f)), fullyDeliveredText);
		GUI.Label(new Rect((this.aspectx * - 10f), (this.aspecty * 60f), (this.aspectx * 420f), (this.aspecty * 60f)), barelyDeliveredText);
		GUI.skin = this.MainMenuFont26;
		labelStyle = GUI.skin.GetStyle("Label");
		labelStyle.normal.textColor = new Color32(87, 240, 85, 255);
		string rewardText = string.Format("Overall reward: {0} coins", fullCargoCoins + lostCargoCoins + starBonus);
		GUI.Label(new Rect((this.aspectx * 10f), (this.aspecty * 90f), (this.aspectx * 377f), (this.aspecty * 60f)), rewardText);
		GUI.EndGroup();
		// Each star is a 30×29 group. Inside it, the 1024 label is offset by -629,-479 so that a
		// different region of the same style image shows. The rows are centred at x 435: three
		// stars at 390/420/450, two at 405/435, one at 420.
		if (stars == 3)
		{
			GUI.BeginGroup(new Rect(this.guioffsetx + ((this.aspectx * 390f)), (this.aspecty * 300f), (this.aspectx * 30f), (this.aspecty * 29f)));
			GUI.Label(new Rect((this.aspectx * -629f), (this.aspecty * -479f), (this.aspectx * 1024f), (this.aspecty * 1024f)), string.Empty, this.MenuGuiSkin2.customStyles[0]);
			GUI.EndGroup();
			GUI.BeginGroup(new Rect(this.guioffsetx + ((this.aspectx * 420f)), (this.aspecty * 300f), (this.aspectx * 30f), (this.aspecty * 29f)));
			GUI.Label(new Rect((this.aspectx * -629f), (this.aspecty * -479f), (this.aspectx * 1024f), (this.aspecty * 1024f)), string.Empty, this.MenuGuiSkin2.customStyles[0]);
			GUI.EndGroup();
			GUI.BeginGroup(new Rect(this.guioffsetx + ((this.aspectx * 450f)), (this.aspecty * 300f), (this.aspectx * 30f), (this.aspecty * 29f)));
			GUI.Label(new Rect((this.aspectx * -629f), (this.aspecty * -479f), (this.aspectx * 1024f), (this.aspecty * 1024f)), string.Empty, this.MenuGuiSkin2.customStyles[0]);
			GUI.EndGroup();
		}
		if (stars == 2)
		{
			GUI.BeginGroup(new Rect(this.guioffsetx + ((this.aspectx * 405f)), (this.aspecty * 300f), (this.aspectx * 30f), (this.aspecty * 29f)));
			GUI.Label(new Rect((this.aspectx * -629f), (this.aspecty * -479f), (this.aspectx * 1024f), (this.aspecty * 1024f)), string.Empty, this.MenuGuiSkin2.customStyles[0]);
			GUI.EndGroup();
			GUI.BeginGroup(new Rect(this.guioffsetx + ((this.aspectx * 435f)), (this.aspecty * 300f), (this.aspectx * 30f), (this.aspecty * 29f)));
			GUI.Label(new Rect((this.aspectx * -629f), (this.aspecty * -479f), (this.aspectx * 1024f), (this.aspecty * 1024f)), string.Empty, this.MenuGuiSkin2.customStyles[0]);
			GUI.EndGroup();
		}
		if (stars == 1)
		{
			GUI.BeginGroup(new Rect(this.guioffsetx + ((this.aspectx * 420f)), (this.aspecty * 300f), (this.aspectx * 30f), (this.aspecty * 29f)));
			GUI.Label(new Rect((this.aspectx * -629f), (this.aspecty * -479f), (this.aspectx * 1024f), (this.aspecty * 1024f)), string.Empty, this.MenuGuiSkin2.customStyles[0]);
			GUI.EndGroup();
		}
		GUI.skin = this.MainMenuFont26;
		if (GUI.Button(new Rect(this.guioffsetx + ((this.aspectx * 385f)), (this.aspecty * 340f), (this.aspectx * 100f), (this.aspecty * 30f)), "OK", this.MenuGuiSkin2.customStyles[2]))
		{
			this.ButtonSound.PlayOneShot(this.ButtonSound.clip);
			this.bShowSuccesWindow = false;
			// The level number in the event name is one-based, so index 0 logs
			// delivery_level1_finished.
			string eventName = string.Format("delivery_level{0}_finished", this.gMain.CurrentHaulageLevel + 1);
			Dictionary<string, string> eventParams = new Dictionary<string, string>();
			eventParams.Add("starNum", stars.ToString());
			eventParams.Add("time", timeText);
			FlurryAndroid.logEvent(eventName, eventParams, false);
			// The submitted score is always the rounded seconds, whichever reward type rated the
			// stars.
			score = Mathf.CeilToInt((float)this.gMain.restSeconds);
			this.gMain.SubmitHiScore(this.gMain.CurrentHaulageLevel, score);
			// The coins awarded equal the "Overall reward" figure shown above.
			this.gMain.AwardTapPoints(fullCargoCoins + lostCargoCoins + starBonus);
			this.gMain.LevelHaulage[this.gMain.CurrentHaulageLevel].SetStarNum(stars);
			// The next level is unlocked only with two or more stars. The < 14 test keeps the next
			// index at most 14: index 13 unlocks 14, and index 14 unlocks nothing.
			if (this.gMain.CurrentHaulageLevel < 14 && stars >= 2)
			{
				this.gMain.LevelHaulage[this.gMain.CurrentHaulageLevel + 1].SetUnlockState(true);
			}
			this.gMain.ResumeGame();
			this.gMain.Restart();
			// These lines pop one entry off the state stack. OldState records the current entry,
			// and GameState becomes the entry below it. stateIndex must be at least 1 here, or the
			// lookup reads index -1.
			this.gMain.OldState = this.stateManager[this.stateIndex];
			this.stateIndex--;
			this.gMain.GameState = this.stateManager[this.stateIndex];
			// The success-audio flag is cleared and both level-over sounds are stopped, so they do
			// not continue past the success screen.
			this.bPlayedSuccesAudio = false;
			this.LevelOverSound.Stop();
			this.LevelOverCoin.Stop();
			this.bShowPlayhaven = false;
			this.DropPLayhavenSuccesPlacement();
		}
	}

	public void ShowRestartLevelWindow()
	{
		GUI.BeginGroup(new Rect(this.guioffsetx + ((this.aspectx * 240f)), (this.aspecty * 163f), (this.aspectx * 397f), (this.aspecty * 207f)));
		GUI.Label(new Rect((this.aspectx * 0f), (this.aspecty * 0f), (this.aspectx * 1024f), (this.aspecty * 1024f)), string.Empty, this.MenuGuiSkin2.customStyles[0]);
		GUI.skin = this.MainMenuFont26;
		GUIStyle labelStyle = GUI.skin.GetStyle("Label");
		labelStyle.normal.textColor = new Color32(238, 251, 66, 255);
		labelStyle.alignment = TextAnchor.MiddleCenter;
		GUI.Label(new Rect((this.aspectx * 0f), (this.aspecty * 7f), (this.aspectx * 397f), (this.aspecty * 60f)), "Restart level");
		GUI.skin = this.MainMenuFont18;
		labelStyle = GUI.skin.GetStyle("Label");
		labelStyle.normal.textColor = new Color32(255, 255, 255, 255);
		labelStyle.alignment = TextAnchor.MiddleCenter;
		string sLevelDesc = this.gMain.LevelHaulage[this.gMain.CurrentHaulageLevel].sLevelDesc;
		GUI.Label(new Rect((this.aspectx * 15f), (this.aspecty * 60f), (this.aspectx * 377f), (this.aspecty * 60f)), "Would you like to restart this level?\nActual progress will lost!");
		GUI.EndGroup();
		GUI.skin = this.MainMenuFont26;
		// BACK only closes the prompt and shows the in-game menu again. Unlike RESTART, it leaves
		// the hooked counters, the level and the pause state untouched.
		if (GUI.Button(new Rect(this.guioffsetx + ((this.aspectx * 270f)), (this.aspecty * 320f), (this.aspectx * 100f), (this.aspecty * 50f)), "BACK", this.MenuGuiSkin2.customStyles[2]))
		{
			this.ButtonSound.PlayOneShot(this.ButtonSound.clip);
			this.bShowRestartLevel = false;
			this.gMain.ShowIngameMenu(true);
		}
		if (GUI.Button(new Rect(this.guioffsetx + ((this.aspectx * 450f)), (this.aspecty * 320f), (this.aspectx * 200f), (this.aspecty * 50f)), "RESTART",this.MenuGuiSkin2.customStyles[2]))
		{
			// The time comes from restSeconds2, not restSeconds, but is rounded and formatted the
			// same way as in the success window, e.g. 125 s gives 00:02:05.
			int elapsedSeconds = Mathf.CeilToInt((float)this.gMain.restSeconds2);
			int seconds = elapsedSeconds % 60;
			int minutes = elapsedSeconds / 60 % 60;
			int hours = elapsedSeconds / 3600 % 24;
			string elapsedTime = string.Format("{0:00}:{1:00}:{2:00}", hours, minutes, seconds);
			this.ButtonSound.PlayOneShot(this.ButtonSound.clip);
			// Practice and haulage log different event names with the same parameters; any other
			// mode logs nothing.
			if (this.gMain.GameMode == (int)GameMain.GameModeNum.PRACTICE)
			{
				Dictionary<string, string> eventParams = new Dictionary<string, string>();
				eventParams.Add("Elapsed_Time", elapsedTime);
				eventParams.Add("Hooked_up", this.gMain.hooked_up.ToString());
				FlurryAndroid.logEvent("practice_restart", eventParams, false);
			}
			if (this.gMain.GameMode == (int)GameMain.GameModeNum.HAULAGE)
			{
				Dictionary<string, string> eventParams = new Dictionary<string, string>();
				eventParams.Add("Elapsed_Time", elapsedTime);
				eventParams.Add("Hooked_up", this.gMain.hooked_up.ToString());
				FlurryAndroid.logEvent("delivery_restart", eventParams, false);
			}
			// The counters are zeroed after they are logged, so the event carries the values from
			// before the restart.
			this.gMain.hooked_down = 0;
			this.gMain.hooked_up = 0;
			this.bShowRestartLevel = false;
			this.gMain.ShowIngameMenu(true);
			// RestartLevel is called before ResumeGame.
			this.gMain.RestartLevel();
			this.gMain.ResumeGame();
		}
	}

	public void ShowRestartLevelWindow2()
	{
		GUI.BeginGroup(new Rect(this.guioffsetx + ((this.aspectx * 240f)), (this.aspecty * 163f), (this.aspectx * 397f), (this.aspecty * 207f)));
		GUI.Label(new Rect((this.aspectx * 0f), (this.aspecty * 0f), (this.aspectx * 1024f), (this.aspecty * 1024f)), string.Empty, this.MenuGuiSkin2.customStyles[0]);
		GUI.skin = this.MainMenuFont26;
		GUIStyle labelStyle = GUI.skin.GetStyle("Label");
		labelStyle.normal.textColor = new Color32(238, 251, 66, 255);
		labelStyle.alignment = TextAnchor.MiddleCenter;
		GUI.Label(new Rect((this.aspectx * 0f), (this.aspecty * 7f), (this.aspectx * 397f), (this.aspecty * 60f)), "Oooooops!");
		GUI.skin = this.MainMenuFont18;
		labelStyle = GUI.skin.GetStyle("Label");
		labelStyle.normal.textColor = new Color32(255, 255, 255, 255);
		labelStyle.alignment = TextAnchor.MiddleCenter;
		string sLevelDesc = this.gMain.LevelHaulage[this.gMain.CurrentHaulageLevel].sLevelDesc;
		GUI.Label(new Rect((this.aspectx * 15f), (this.aspecty * 60f), (this.aspectx * 377f), (this.aspecty * 80f)), "Unfortunately you've lost your cargo.\nYou must to deliver at least one item per cargo succesfully for finish this level!");
		GUI.EndGroup();
		GUI.skin = this.MainMenuFont26;
		if (GUI.Button(new Rect(this.guioffsetx + ((this.aspectx * 340f)), (this.aspecty * 320f), (this.aspectx * 200f), (this.aspecty * 50f)), "RESTART",this.MenuGuiSkin2.customStyles[2]))
		{
			this.ButtonSound.PlayOneShot(this.ButtonSound.clip);
			// The level number is logged one-based, e.g. "3" for CurrentHaulageLevel 2.
			string levelNumber = string.Format("{0}", this.gMain.CurrentHaulageLevel + 1);
			Dictionary<string, string> eventParams = new Dictionary<string, string>();
			eventParams.Add("level", levelNumber);
			FlurryAndroid.logEvent("Lost_cargo", eventParams, false);
			this.gMain.ResumeGame();
			// The gMain.bRestartLevel flag is cleared before RestartLevel runs, and the game is
			// resumed first in this window.
			this.gMain.bRestartLevel = false;
			this.bShowRestartLevel = false;
			this.gMain.ShowIngameMenu(true);
			this.gMain.RestartLevel();
			this.bShowPlayhaven = false;
		}
	}

	private void ShowPauseWindow()
	{
		GUI.BeginGroup(new Rect(this.guioffsetx + ((this.aspectx * 240f)), (this.aspecty * 163f), (this.aspectx * 397f), (this.aspecty * 207f)));
		GUI.Label(new Rect((this.aspectx * 0f), (this.aspecty * 0f), (this.aspectx * 1024f), (this.aspecty * 1024f)), string.Empty, this.MenuGuiSkin2.customStyles[0]);
		GUI.skin = this.MainMenuFont26;
		GUIStyle labelStyle = GUI.skin.GetStyle("Label");
		labelStyle.normal.textColor = new Color32(87, 240, 85, 255);
		labelStyle.alignment = TextAnchor.MiddleCenter;
		GUI.Label(new Rect((this.aspectx * 5f), (this.aspecty * 7f), (this.aspectx * 397f), (this.aspecty * 60f)), "GAME PAUSED!");
		GUI.EndGroup();
		GUI.skin = this.MainMenuFont26;
		if (GUI.Button(new Rect(this.guioffsetx + ((this.aspectx * 250f)), (this.aspecty * 330f), (this.aspectx * 180f), (this.aspecty * 50f)), "MAIN MENU", this.MenuGuiSkin2.customStyles[2]))
		{
			this.ButtonSound.PlayOneShot(this.ButtonSound.clip);
			// Same elapsed-time formatting as in the restart window, taken from restSeconds2.
			int elapsedSeconds = Mathf.CeilToInt((float)this.gMain.restSeconds2);
			int seconds = elapsedSeconds % 60;
			int minutes = elapsedSeconds / 60 % 60;
			int hours = elapsedSeconds / 3600 % 24;
			string elapsedTime = string.Format("{0:00}:{1:00}:{2:00}", hours, minutes, seconds);
			if (this.gMain.GameMode == (int)GameMain.GameModeNum.PRACTICE)
			{
				Dictionary<string, string> eventParams = new Dictionary<string, string>();
				eventParams.Add("Elapsed_Time", elapsedTime);
				eventParams.Add("Hooked_up", this.gMain.hooked_up.ToString());
				FlurryAndroid.logEvent("practice_mainmenu", eventParams, false);
				// bIntersitialShowed is set whether or not an ad is shown. The interstitial itself
				// needs both bCoinBuyed and bShowed to be false, and setting bShowed afterwards
				// keeps it from showing again while that flag stays set.
				this.gMain.bIntersitialShowed = true;
				if (!this.gMain.bCoinBuyed && !this.gMain.bShowed)
				{
					TSLogger.DEBUG("[CHARTBOOST]", "ShowPauseWindow");
					ChartBoostAndroid.showInterstitial(null);
					this.gMain.bShowed = true;
				}
			}
			if (this.gMain.GameMode == (int)GameMain.GameModeNum.HAULAGE)
			{
				Dictionary<string, string> eventParams = new Dictionary<string, string>();
				eventParams.Add("Elapsed_Time", elapsedTime);
				eventParams.Add("Hooked_up", this.gMain.hooked_up.ToString());
				FlurryAndroid.logEvent("delivery_mainmenu", eventParams, false);
				this.gMain.bIntersitialShowed = true;
				if (!this.gMain.bCoinBuyed && !this.gMain.bShowed)
				{
					TSLogger.DEBUG("[CHARTBOOST]", "gMain.GameMode == 1");
					ChartBoostAndroid.showInterstitial(null);
					this.gMain.bShowed = true;
				}
			}
			this.gMain.hooked_down = 0;
			this.gMain.hooked_up = 0;
			this.bShowPauseWindow = false;
			// The state stack is reset to a single MAINMENU entry at index 0, discarding any
			// entries above it.
			this.stateIndex = 0;
			this.stateManager[this.stateIndex] = (int)GameMain.GameStates.MAINMENU;
			// The switch to the main menu is requested through gMain.bGoMainMenu rather than done
			// here, and the game is resumed so that it can proceed.
			this.gMain.bGoMainMenu = true;
			this.gMain.ResumeGame();
		}
		// RESUME only resumes, closes the pause window and shows the in-game menu; the counters
		// and the state stack are left as they are.
		if (GUI.Button(new Rect(this.guioffsetx + ((this.aspectx * 490f)), (this.aspecty * 330f), (this.aspectx * 150f), (this.aspecty * 50f)), "RESUME",this.MenuGuiSkin2.customStyles[2]))
		{
			this.ButtonSound.PlayOneShot(this.ButtonSound.clip);
			this.gMain.ResumeGame();
			this.bShowPauseWindow = false;
			this.gMain.ShowIngameMenu(true);
		}
	}

	private void ShowTurnFinishedWindow()
	{
		GUI.BeginGroup(new Rect(this.guioffsetx + ((this.aspectx * 240f)), (this.aspecty * 163f), (this.aspectx * 397f), (this.aspecty * 207f)));
		GUI.Label(new Rect((this.aspectx * 0f), (this.aspecty * 0f), (this.aspectx * 1024f), (this.aspecty * 1024f)), string.Empty, this.MenuGuiSkin2.customStyles[0]);
		GUI.skin = this.GarageMenuFontSkin24;
		GUIStyle labelStyle = GUI.skin.GetStyle("Label");
		labelStyle.normal.textColor = new Color32(238, 251, 66, 255);
		labelStyle.alignment = TextAnchor.MiddleCenter;
		GUI.Label(new Rect((this.aspectx * 5f), (this.aspecty * 7f), (this.aspectx * 397f), (this.aspecty * 60f)), "Cargo delivered succesfully");
		GUI.skin = this.MainMenuFont16;
		labelStyle = GUI.skin.GetStyle("Label");
		labelStyle.normal.textColor = new Color32(255, 255, 255, 255);
		labelStyle.alignment = TextAnchor.MiddleCenter;
		GUI.Label(new Rect((this.aspectx * 20f), (this.aspecty * 40f), (this.aspectx * 377f), (this.aspecty * 60f)), "Connect the new cargo");
		// The cargo text is built exactly as in the assignment window, from the scenario at the
		// level's currentScenario index.
		LevelDescriptor levelDescriptor = this.gMain.LevelHaulage[this.gMain.CurrentHaulageLevel];
		Scenario scenario = levelDescriptor.Scenarios[levelDescriptor.currentScenario];
		GUI.skin = this.MainMenuFont16;
		labelStyle = GUI.skin.GetStyle("Label");
		labelStyle.normal.textColor = new Color32(87, 240, 85, 255);
		labelStyle.alignment = TextAnchor.MiddleCenter;
		string cargoText = scenario.sActual_cargo + " cargo from the " + scenario.sActual_cargo_start + "\n to the " + scenario.sActual_cargo_end;
		GUI.Label(new Rect((this.aspectx * 20f), (this.aspecty * 80f), (this.aspectx * 377f), (this.aspecty * 60f)), cargoText);
		GUI.EndGroup();
		GUI.skin = this.MainMenuFont26;
		if (GUI.Button(new Rect(this.guioffsetx + ((this.aspectx * 380f)), (this.aspecty * 330f), (this.aspectx * 100f), (this.aspecty * 30f)), "OK",this.MenuGuiSkin2.customStyles[2]))
		{
			this.ButtonSound.PlayOneShot(this.ButtonSound.clip);
			// This window's visibility flag is held on gMain, not on this class as for the other
			// windows.
			this.gMain.bShowTurnFinishedWindow = false;
			this.gMain.ShowIngameMenu(true);
		}
	}

	/// <summary>
	/// The fuel warning draws no button, so nothing in this method closes it; the message is drawn
	/// in red with the 24-point garage skin.
	/// </summary>
	private void ShowFuelNeedWindow()
	{
		GUI.BeginGroup(new Rect(this.guioffsetx + ((this.aspectx * 240f)), (this.aspecty * 163f), (this.aspectx * 397f), (this.aspecty * 207f)));
		GUI.Label(new Rect((this.aspectx * 0f), (this.aspecty * 0f), (this.aspectx * 1024f), (this.aspecty * 1024f)), string.Empty, this.MenuGuiSkin2.customStyles[0]);
		GUI.skin = this.GarageMenuFontSkin24;
		GUIStyle labelStyle = GUI.skin.GetStyle("Label");
		labelStyle.normal.textColor = new Color32(238, 251, 66, 255);
		labelStyle.alignment = TextAnchor.MiddleCenter;
		GUI.Label(new Rect((this.aspectx * 5f), (this.aspecty * 7f), (this.aspectx * 397f), (this.aspecty * 60f)), "Oooooops!");
		GUI.skin = this.GarageMenuFontSkin24;
		labelStyle = GUI.skin.GetStyle("Label");
		labelStyle.normal.textColor = new Color32(255, 0, 0, 255);
		labelStyle.alignment = TextAnchor.MiddleCenter;
		GUI.Label(new Rect((this.aspectx * 20f), (this.aspecty * 60f), (this.aspectx * 377f), (this.aspecty * 60f)), "You are running out of fuel");
		GUI.EndGroup();
	}
}
