using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>GameMain run through the host as the program joins it: save file, coin packs, points,
/// delivery turns, rewards, practice, pause, and the rules they rest on.</summary>
public class GameMainTests
{
	static GameHost Start(string dir)
	{
		// Runs before every host built here, including a second host that reopens an earlier
		// folder.
		HostTests.ResetSdks();
		return new GameHost(1024, 768, dir);
	}

	/// <summary>
	/// The "N" format gives 32 hex digits without dashes, so each call names a new, empty folder.
	/// </summary>
	static string NewDir() { return Path.Combine(Path.GetTempPath(), "gamemain-" + Guid.NewGuid().ToString("N")); }

	// A game in practice mode, its tractor on the field.
	static GameHost Practice()
	{
		GameHost h = Start(NewDir());
		// GameMode 2 with GameState 1 puts the tractor on the field only after the frame that
		// follows.
		h.Game.GameMode = 2;
		h.Game.GameState = 1;
		h.Frame();
		return h;
	}

	// Starts a delivery level the way the level screen does, and closes its brief.
	static GameHost Play(int level, GameHost h = null)
	{
		h = h ?? Start(NewDir());
		GameMain g = h.Game;
		g.bShowHelpScreen = false;
		g.GameMode = 1;
		g.CurrentHaulageLevel = level;
		// GetLevelNeedTractor is one-based while SelectedCar is an index, hence the minus one.
		g.SelectedCar = g.LevelHaulage[level].GetLevelNeedTractor() - 1;
		g.bLevelFinished = false;
		g.RestartLevel();
		g.levelStart = true;
		// Pushes state 1 onto the GUI's state stack, raising stateIndex first, as the level screen
		// would.
		h.Gui.stateManager[++h.Gui.stateIndex] = 1;
		g.GameState = 1;
		h.Frame();
		// Closes the level brief, so the level is running when the helper returns.
		Click(h, "OK");
		return h;
	}

	static void Click(GameHost h, string button)
	{
		// First throws if no Button with that text was drawn, which makes a missing window fail
		// the test here.
		Rect r = GUI.Controls.First(c => c.kind == "Button" && c.text == button).rect;
		h.Click(r.x + r.width / 2, r.y + r.height / 2);
	}

	// The hooked trailer (its rigidbody's scripts) touches or leaves a part of the target.
	static void Trailer(string joined, string message, string part)
	{
		GameObject p = GameObject.Find(part);
		// Reuses the part's Collider or adds one. DontRequireReceiver keeps SendMessage quiet if
		// nothing on the trailer handles the message.
		GameObject.Find(joined).SendMessage(message, p.GetComponent<Collider>() ?? p.AddComponent<Collider>(), SendMessageOptions.DontRequireReceiver);
	}

	// The unhook button; the windows it leads to are up a frame later.
	static void Unhook(GameHost h)
	{
		h.Touch(512, 70);
		h.Frame();
	}

	static void DriveOff(GameHost h)
	{
		// Moves the tractor to x = 10, and the next frame sees it there.
		h.Game.pcarSc.carObj.transform.position = new Vector3(10, 0, 0);
		h.Frame();
	}

	// Hooks the trailer by its join collider, brings it and the tractor onto the target, unhooks.
	static void Deliver(GameHost h, string join)
	{
		h.Trigger(join);
		h.Trigger("Plane");
		Unhook(h);
	}

	static Transform Item(string cargo, int n) { return GameObject.Find(cargo).transform.Find("item" + n); }

	[Fact]
	public void ProgressIsSavedAndLoadedBack()
	{
		string dir = NewDir();
		GameHost h = Start(dir);
		GameMain g = h.Game;
		// A fresh save starts with 5000 coins and the first tractor owned but not the second.
		// Level 1 is unlocked and level 2 is locked.
		Assert.Equal(new[] { 5000, 1, 0 }, new[] { g.CoinNum, g.buyedTractor[0], g.buyedTractor[1] });
		Assert.Equal(new[] { true, false }, new[] { g.LevelHaulage[0].isUnlocked(), g.LevelHaulage[1].isUnlocked() });

		g.CoinNum = 1234;
		g.buyedTractor[3] = 1;
		g.LevelHaulage[4].SetStarNum(2);
		g.LevelHaulage[4].SetUnlockState(true);
		g.Traktors[2].iCurrentFuel = 12.5f;
		g.SoundFxValue = 33;
		g.MusicValue = 44;
		g.bUnlimitedFuel = g.bPlayHavenUpdated = g.bUpdateScreenShowed = g.bEnableAccelerator = true;
		g.LowPassKernelWidthInSeconds = 0.25;
		g.HqTerrain = false;
		// This frame lets the game write its save before a second host loads the same folder.
		h.Frame();

		GameMain l = Start(dir).Game;
		Assert.Equal(new[] { 1234, 1, 2 }, new[] { l.CoinNum, l.buyedTractor[3], l.LevelHaulage[4].GetStarNum() });
		// Every value here is compared as a double, so the float fuel of 12.5 must come back
		// exactly.
		Assert.Equal(new[] { 12.5, 33, 44, 0.25 }, new[] { l.Traktors[2].iCurrentFuel, l.SoundFxValue, l.MusicValue, l.LowPassKernelWidthInSeconds });
		Assert.Equal(new[] { true, true, true, true, true, false },
			new[] { l.LevelHaulage[4].isUnlocked(), l.bUnlimitedFuel, l.bPlayHavenUpdated, l.bUpdateScreenShowed, l.bEnableAccelerator, l.HqTerrain });
	}

	[Fact]
	public void CoinPackIsPaidOnlyByAPaidAnswer()
	{
		string dir = NewDir();
		GameHost h = Start(dir);
		GameMain g = h.Game;
		h.Frame();
		Assert.Equal(1, AdMobAndroid.BannerRequests);
		IABStruct pack = g.mIABData["farm2_coins_aa"];

		// Showing the pack's data alone pays nothing.
		g.DisplayIABData("farm2_coins_aa");
		Assert.Equal(5000, g.CoinNum);
		Assert.False(g.bCoinBuyed);

		// Only the succeeded event adds the pack's _val to the coins.
		IABAndroidManager.RaisePurchaseSucceeded(pack._key);
		Assert.Equal(5000 + int.Parse(pack._val), g.CoinNum);
		Assert.True(g.bCoinBuyed);
		h.Run("quit");

		h = Start(dir);
		h.Frames(2);
		// After the purchase, the restarted game makes no banner request in two frames, whereas
		// the first run made one.
		Assert.Equal(0, AdMobAndroid.BannerRequests);
		Assert.Equal(5000 + int.Parse(pack._val), h.Game.CoinNum);
	}

	[Fact]
	public void PointsBalanceFollowsTheCoins()
	{
		GameHost h = Start(NewDir());
		GameMain g = h.Game;
		h.Frame();
		Assert.Equal(5000, TapjoyAndroid.Points);

		// Traced: 5000 + 300 − 800 = 4500, and the points balance moves the same way.
		g.AwardTapPoints(300);
		g.SpendTapPoints(800);
		Assert.Equal(new[] { 4500, 4500 }, new[] { g.CoinNum, TapjoyAndroid.Points });

		TapjoyAndroid.Points += 250;
		// On resume the coins take the points balance: 4500 + 250 = 4750.
		h.Run("resume");
		Assert.Equal(4750, g.CoinNum);
	}

	[Fact]
	public void DeliveryTurnsRunOnTriggers()
	{
		GameHost h = Play(3);
		GameMain g = h.Game;
		LevelDescriptor level = g.LevelHaulage[3];
		Assert.Null(GameObject.Find("checker(Clone)"));

		// Hooking the first trailer spawns the checker and parents the hay to the Ut01_b clone.
		h.Trigger("vontato_utanfuto_01");
		Assert.True(g.bCargoJoined);
		Assert.NotNull(GameObject.Find("checker(Clone)"));
		Assert.Same(GameObject.Find("Ut01_b(Clone)").transform, GameObject.Find("cargo_hay(Clone)").transform.parent);
		h.Trigger("Plane");
		Assert.True(g.TargetFinished);
		Unhook(h);
		Assert.True(g.bShowTurnFinishedWindow);
		// The finished turn advances currentScenario to 1 and removes the cargo.
		Assert.Equal(1, level.currentScenario);
		Assert.Null(GameObject.Find("cargo_hay(Clone)"));

		Click(h, "OK");
		DriveOff(h);
		Deliver(h, "vontato_utanfuto_04");
		Assert.True(g.bLevelFinished);
		// The second delivery ends the level without moving currentScenario past 1, and no cargo
		// is counted lost.
		Assert.Equal(new[] { 1, 0 }, new[] { level.currentScenario, level.LostCargoInLevel });
	}

	[Fact]
	public void LevelRatedByLoadsPaysForShortLoadsLessAndOpensTheNext()
	{
		// Level 2: two loads of logs, the second one short of a log: 1 of 2 fully delivered, 2 stars.
		GameHost h = Play(1);
		GameMain g = h.Game;
		Deliver(h, "vontato_utanfuto_02");
		Click(h, "OK");
		DriveOff(h);
		h.Trigger("vontato_utanfuto_02");
		// Moving one log far away leaves the second load short when it reaches the target.
		Item("cargo_logs(Clone)", 1).position = new Vector3(50, 0, 0);
		h.Trigger("Plane");
		Unhook(h);
		Click(h, "OK");
		// The total is written as the 5000 starting coins plus three payments for this level.
		Assert.Equal(5000 + 100 + 40 + 500, g.CoinNum);
		Assert.Equal(2, g.LevelHaulage[1].GetStarNum());
		Assert.True(g.LevelHaulage[2].isUnlocked());
	}

	[Fact]
	public void PracticeRestartPutsTrailersBack()
	{
		GameHost h = Practice();
		GameMain g = h.Game;
		GameObject ut = GameObject.Find("Ut02");
		Vector3 home = ut.transform.position;
		ut.transform.position = new Vector3(30, 0, 0);
		h.Trigger("vontato_utanfuto_02");
		Unhook(h);
		GameObject free = GameObject.Find("Ut02(Clone)");
		// The unhooked trailer turns kinematic and stays where it was left.
		Assert.True(free.rigidbody.isKinematic);
		Assert.Equal(30f, free.transform.position.x);

		DriveOff(h);
		// The touch at (834, 698) must bring up the menu that holds RESTART, or Click throws.
		h.Touch(834, 698);
		Click(h, "RESTART");
		Assert.Equal(home, free.transform.position);
		Assert.False(free.rigidbody.isKinematic);
		// The restart puts the car object back on pcarSc's own position.
		Assert.Equal(g.pcarSc.transform.position, g.pcarSc.carObj.transform.position);

		// Unhooked and left for the main menu, which takes the tractor away.
		h.Trigger("vontato_utanfuto_02");
		Unhook(h);
		h.Touch(954, 698);
		Click(h, "MAIN MENU");
		// The main menu takes two frames to reach GameState 2.
		h.Frames(2);
		Assert.Equal(2, g.GameState);
	}

	[Fact]
	public void PauseLogsTheStateAndSaves()
	{
		string dir = NewDir();
		GameHost h = Play(3, Start(dir));
		h.Game.AwardTapPoints(321);
		// Clearing the log first leaves only the pause and resume events to compare.
		FlurryAndroid.Events.Clear();
		h.Run("pause");
		h.Run("resume");
		// Each event carries the GameState name, read here as key and value pairs.
		Assert.Equal(new[] { "aplication_paused", "IN GAME DELIVERY", "aplication_resumed", "IN GAME DELIVERY" },
			FlurryAndroid.Events.SelectMany(e => new[] { e.Key, e.Value["GameState"] }));
		// 5000 + 321 = 5321 comes back from disk, so pausing saved the award.
		Assert.Equal(5321, Start(dir).Game.CoinNum);
	}

	[Fact]
	public void TrailerAcrossAWallKeepsTheTurnOpen()
	{
		GameHost h = Play(3);
		h.Trigger("vontato_utanfuto_01");
		// While the trailer touches the wall, reaching the target doesn't finish it.
		Trailer("Ut01_b(Clone)", "OnTriggerEnter", "Wall01");
		h.Trigger("Plane");
		Assert.False(h.Game.TargetFinished);

		// Once the trailer leaves the wall, the same trigger finishes the target.
		Trailer("Ut01_b(Clone)", "OnTriggerExit", "Wall01");
		h.Trigger("Plane");
		Assert.True(h.Game.TargetFinished);
	}

	[Fact]
	public void UnhookingOutsideTheTargetEndsNoTurnAndTheCargoStaysWithTheTrailer()
	{
		GameHost h = Play(3);
		LevelDescriptor level = h.Game.LevelHaulage[3];
		h.Trigger("vontato_utanfuto_01");
		// One hay item is moved away before the unhook outside the target.
		Item("cargo_hay(Clone)", 1).position = new Vector3(50, 0, 0);
		Unhook(h);
		Assert.Equal(new[] { 0, 0 }, new[] { level.currentScenario, level.LostCargoInLevel });
		Assert.False(h.Game.bShowTurnFinishedWindow);
		// The cargo's parent is now the Ut01 clone, not the Ut01_b clone seen while hooked.
		Assert.Same(GameObject.Find("Ut01(Clone)").transform, GameObject.Find("cargo_hay(Clone)").transform.parent);

		DriveOff(h);
		Deliver(h, "vontato_utanfuto_01");
		// Delivering the short load later counts the turn and one lost item.
		Assert.Equal(new[] { 1, 1 }, new[] { level.currentScenario, level.LostCargoInLevel });
	}

	[Fact]
	public void AWhollyLostLoadStopsTheLevelUntilRestarted()
	{
		GameHost h = Play(3);
		GameMain g = h.Game;
		h.Trigger("vontato_utanfuto_01");
		// All six items are moved away, the whole load.
		for (int i = 1; i <= 6; i++)
			Item("cargo_hay(Clone)", i).position = new Vector3(50, 0, 0);
		h.Frame();
		Assert.True(g.bRestartLevel);
		// The frame raises bRestartLevel and hides the in-game menu until RESTART.
		Assert.False(g.bIngameMenuActive);

		Click(h, "RESTART");
		Assert.False(g.bRestartLevel);
		Assert.True(g.bIngameMenuActive);
		// After the restart, the first hay item is back at the trailer's position.
		Assert.Equal(GameObject.Find("Ut01(Clone)").transform.position, Item("cargo_hay(Clone)", 1).position);
	}

	[Fact]
	public void RestartMidLevelLaysOutTheFirstLoadOnly()
	{
		GameHost h = Play(3);
		LevelDescriptor level = h.Game.LevelHaulage[3];
		Item("cargo_hay(Clone)", 1).position = new Vector3(50, 0, 0);
		Deliver(h, "vontato_utanfuto_01");
		Click(h, "OK");

		h.Touch(834, 698);
		Click(h, "RESTART");
		// A restart clears the scenario, the finished turn and the lost count.
		Assert.Equal(new[] { 0, 0, 0 }, new[] { level.currentScenario, level.Scenarios[0].finishedTurn, level.LostCargoInLevel });
		string[] laidOut = Scene.Objects.Select(o => o.name).Where(n => n.StartsWith("cargo_") || n.StartsWith("checker(")).ToArray();
		// Only the first load and one checker are laid out again.
		Assert.Equal(new[] { "cargo_hay(Clone)", "checker(Clone)" }, laidOut.OrderBy(n => n).ToArray());
	}

	[Fact]
	public void StarsFollowTheLevelLimitsAndKeepTheBest()
	{
		GameMain g = Start(NewDir()).Game;
		LevelDescriptor byTime = g.LevelHaulage[0], byLoads = g.LevelHaulage[1];
		// The time limits are inclusive: 2:00 gives three stars and 2:01 gives two, while 5:00
		// gives one and 5:01 none. A 2001 date with one minute still gives three.
		Assert.Equal(new[] { 3, 2, 1, 0, 3 }, new[] {
			byTime.GetRewardStarsNumInTime(DateTime.Parse("00:02:00")), byTime.GetRewardStarsNumInTime(DateTime.Parse("00:02:01")),
			byTime.GetRewardStarsNumInTime(DateTime.Parse("00:05:00")), byTime.GetRewardStarsNumInTime(DateTime.Parse("00:05:01")),
			byTime.GetRewardStarsNumInTime(new DateTime(2001, 1, 1, 0, 1, 0)) });
		Assert.Equal(new[] { 3, 2, 1 }, new[] { byLoads.GetRewardStarsNumInCar(2), byLoads.GetRewardStarsNumInCar(1), byLoads.GetRewardStarsNumInCar(0) });

		byTime.SetStarNum(3);
		// A lower result doesn't overwrite the best, so three stars stay.
		byTime.SetStarNum(1);
		Assert.Equal(3, byTime.GetStarNum());
		// Each level names a one-based tractor number within the tractor list and no higher than
		// 10.
		Assert.All(g.LevelHaulage, l => Assert.InRange(l.GetLevelNeedTractor(), 1, Math.Min(g.Traktors.Count, 10)));
	}

	[Fact]
	public void GasBurnsFuelUnlessItIsUnlimited()
	{
		GameHost h = Practice();
		GameMain g = h.Game;
		TraktorAttribute tractor = g.Traktors[g.SelectedCar];
		tractor.iCurrentFuel = 10;

		g.bUnlimitedFuel = true;
		// The touch at (950, 60) is the gas, shown by the positive forward velocity.
		h.Touch(950, 60);
		Assert.Equal(10f, tractor.iCurrentFuel);
		Assert.True(g.pcarSc.carObj.rigidbody.velocity.z > 0);

		g.bUnlimitedFuel = false;
		h.Touch(950, 60);
		// Each touch burns one deltaTime of fuel, 1/60 at the stub's default.
		Assert.Equal(10f - Time.deltaTime, tractor.iCurrentFuel);
	}
}
