using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The screens of GuiMain as the program joins them, on the 1024x768 (_iPad) family: taps
/// on the controls that the code draws, found by their text.</summary>
public class GuiMainTests : IDisposable
{
	GameHost host;
	string folder;

	public void Dispose()
	{
		if (folder != null && Directory.Exists(folder))
			Directory.Delete(folder, true);
	}

	// A new game on its own save folder, the update notice of a first start closed.
	void Start(string dir = null, int width = 1024, int height = 768)
	{
		HostTests.ResetSdks();
		folder = dir ?? Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
		host = new GameHost(width, height, folder);
		host.Frame();
		if (Drawn("OK"))
			Click("OK");
	}

	static Vector2 Centre(Rect r) { return new Vector2(r.x + r.width / 2, r.y + r.height / 2); }

	// The control that takes a tap on TEXT: the first control under the centre of the label TEXT
	// (or, for a caption over its button, the control just below it), else the Button TEXT.
	GUIControl Control(string text)
	{
		GUIControl label = GUI.Controls.FirstOrDefault(c => c.kind == "Label" && c.text == text);
		GUIControl found = null;
		if (label != null)
		{
			Vector2 p = Centre(label.rect);
			found = GUI.Controls.FirstOrDefault(c => c.kind != "Label" && c.rect.Contains(p))
				?? GUI.Controls.Where(c => c.kind != "Label" && c.rect.x <= p.x && p.x < c.rect.x + c.rect.width && c.rect.y >= label.rect.y)
					.OrderBy(c => c.rect.y).FirstOrDefault();
		}
		found = found ?? GUI.Controls.FirstOrDefault(c => c.kind == "Button" && c.text == text);
		Assert.True(found != null, "nothing to tap for \"" + text + "\" in\n" + host.Screenshot());
		return found;
	}

	void Click(string text) { Tap(Control(text)); }

	void Tap(GUIControl c, float fx = 0.5f) { host.Click(c.rect.x + c.rect.width * fx, c.rect.y + c.rect.height / 2); }

	// The nearest Button straight above the control of TEXT (the garage's unlabelled arrows).
	void ClickAbove(string text)
	{
		Rect below = Control(text).rect;
		Tap(GUI.Controls.Where(c => c.kind == "Button" && c.rect.x == below.x && c.rect.y < below.y).OrderBy(c => -c.rect.y).First());
	}

	static GUIControl Nth(string kind, int n) { return GUI.Controls.Where(c => c.kind == kind).ElementAt(n); }

	static bool Drawn(string text) { return GUI.Controls.Any(c => c.text == text); }

	void AssertDrawn(string text)
	{
		Assert.True(GUI.Controls.Any(c => c.text.Contains(text)), "\"" + text + "\" not drawn in\n" + host.Screenshot());
	}

	void AssertState(int state) { Assert.True(state == host.Game.GameState, "expected state " + state + ", got\n" + host.Screenshot()); }

	// Main menu → Play → Delivery → Next: the level choice.
	void ToLevelChoice()
	{
		Click("Play");
		Click("Delivery");
		Click("Next");
		AssertState(6);
	}

	// Level choice → Next → the assignment OK and the tutorial NO: the level is running.
	void StartFirstLevel()
	{
		ToLevelChoice();
		Click("Next");
		Click("OK");
		Click("NO");
		Assert.True(host.Game.bIngameMenuActive, host.Screenshot());
	}

	// A touch on the centre of the in-game button NAME, where the scene placed it.
	void Touch(string name)
	{
		Rect r = GameObject.Find(name).guiTexture.pixelInset;
		host.Touch(r.x + r.width / 2, r.y + r.height / 2);
	}

	[Fact]
	public void MainMenuOpensEachScreenAndBackReturns()
	{
		Start();
		foreach (var (label, state) in new[] { ("Garage", 0), ("Options", 3), ("5,000", 4) /* the coin counter sits on the shop button */, ("Play", 5) })
		{
			Click(label);
			AssertState(state);
			Click("Back");
			AssertState(2);
			Assert.Equal(0, host.Gui.stateIndex);
		}

		Click("Credits");
		AssertDrawn("CREDITS");
		Assert.False(Drawn("Play"), "the menu stays hidden under the credits");
		Click("BACK");
		AssertDrawn("Play");
		Assert.False(Drawn("CREDITS"));
	}

	[Fact]
	public void OptionsReachGameMainAndTheSaveFile()
	{
		Start();
		Click("Options");
		Tap(Nth("Slider", 0), 0.25f);       // MUSIC
		Tap(Nth("Slider", 1), 0.75f);       // SOUND FX
		Tap(Nth("Toggle", 0));              // HQ TERRAIN
		Tap(Nth("Toggle", 1));              // STEERING
		Assert.Equal(25, host.Game.MusicValue, 1);
		Assert.Equal(75, host.Game.SoundFxValue, 1);
		Assert.False(host.Game.HqTerrain);
		Assert.True(host.Game.bEnableAccelerator);
		AssertDrawn("SENSITIVITY");
		Click("Back");
		AssertState(2);

		Start(folder);
		Assert.Equal(25, host.Game.MusicValue, 1);
		Assert.Equal(75, host.Game.SoundFxValue, 1);
		Assert.False(host.Game.HqTerrain);
		Assert.True(host.Game.bEnableAccelerator);
		Assert.False(host.Gui.bShowNewUpdate, "the update notice was already read");
	}

	[Fact]
	public void PlainFamilyTerrainOptionIsSaved()
	{
		Start(null, 800, 480);
		Click("Options");
		Tap(Nth("Toggle", 0));              // HQ TERRAIN
		Click("Back");
		Start(folder, 800, 480);
		Assert.False(host.Game.HqTerrain);
	}

	[Fact]
	public void GarageBrowsesBuysAndSelects()
	{
		Start();
		Click("Play");
		Click("Practice");
		Click("Next");                      // practice goes on to the garage
		AssertState(0);
		AssertDrawn("Starter");
		ClickAbove("Next");                 // the arrow above the drive button
		AssertDrawn("Runner");
		AssertDrawn("8,000");

		Click("Buy");
		AssertDrawn("Oooops! You need more coins");
		Assert.Equal(5000, host.Game.CoinNum);
		Assert.Equal(0, host.Game.buyedTractor[1]);
		Click("LATER");

		ClickAbove("Back");                 // previous
		AssertDrawn("Starter");
		ClickAbove("Next");
		host.Game.CoinNum = 20000;
		Click("Buy");
		Assert.Equal(12000, host.Game.CoinNum);
		Assert.Equal(1, host.Game.buyedTractor[1]);

		Click("Next");                      // drive the tractor now owned
		Assert.Equal(1, host.Game.SelectedCar);
		AssertState(1);
	}

	[Fact]
	public void CoinShopPackGoesToBillingUnpaid()
	{
		Start();
		var asked = new List<string>();
		IABAndroidManager.purchaseCancelledEvent += sku => asked.Add(sku);
		Click("5,000");
		AssertState(4);
		Click("no bonus");                  // the 15,000 pack

		Assert.Equal(new[] { "farm2_coins_aa" }, asked);
		Assert.Contains(FlurryAndroid.Events, e => e.Key == "coinshop_coins_click" && e.Value["Coin"] == "15");
		Assert.Equal(5000, host.Game.CoinNum);
		AssertDrawn("5,000");
		AssertState(4);
	}

	[Fact]
	public void ModeChoiceLeadsToLevelChoice()
	{
		Start();
		Click("Play");
		AssertState(5);
		Click("Delivery");
		Assert.Equal(1, host.Game.GameMode);
		AssertDrawn("Deliver the cargo");
		Assert.EndsWith(" on", Control("Delivery").text);   // the listing shows the chosen mode
		Assert.False(Control("Practice").text.EndsWith(" on"));
		Click("Next");
		AssertState(6);
		Assert.All(Enumerable.Range(1, 15), level => Assert.True(Drawn(level.ToString()), "no level " + level));
		Assert.EndsWith(" on", Control("1").text);
	}

	[Fact]
	public void FuelOfferOpensOverTheLevelChoice()
	{
		Start(null, 480, 320);
		ToLevelChoice();
		host.Click(85, 50);                 // the unlimited-fuel button
		AssertDrawn("Would you like to buy unlimited fuel");
		Click("LATER");
		Assert.False(Drawn("Unlimited Fuel"));
		AssertState(6);
	}

	[Fact]
	public void LockedLevelUnlocksForTenThousandCoinsOnly()
	{
		Start();
		ToLevelChoice();
		Click("2");
		Click("UNLOCK");
		AssertDrawn("you don't have enough coins");
		Assert.False(host.Game.LevelHaulage[1].isUnlocked());
		Assert.Equal(5000, host.Game.CoinNum);
		Click("LATER");

		host.Game.CoinNum = 15000;
		Assert.True(host.Game.LevelHaulage[0].bSelected);
		Click("2");
		AssertDrawn("quick unlock is aviable for 10.000 coins");
		Click("UNLOCK");
		Assert.True(host.Game.LevelHaulage[1].isUnlocked());
		Assert.Equal(5000, host.Game.CoinNum);
		Assert.Equal(1, host.Game.CurrentHaulageLevel);
		Assert.False(Drawn("UNLOCK"));
	}

	[Fact]
	public void UnlockAllIsRefusedWithoutCoinsAndUnlocksEverythingWithThem()
	{
		Start();
		ToLevelChoice();
		Click("[MenuGuiSkin2[1]]");        // the unlock-all badge
		AssertState(8);
		AssertDrawn("828,000 FARM COINS");
		Click("YES");
		AssertDrawn("You need more coins to unlock this package");
		Click("LATER");
		AssertState(6);

		host.Game.CoinNum = 1000000;
		Click("[MenuGuiSkin2[1]]");
		Click("YES");
		AssertState(6);
		Assert.Equal(172000, host.Game.CoinNum);
		Assert.All(host.Game.LevelHaulage, level => Assert.True(level.isUnlocked()));
		Assert.Equal(new[] { 1, 1, 1, 1, 1 }, host.Game.buyedTractor.Take(5));
		Assert.DoesNotContain(GUI.Controls, c => c.kind == "Button" && c.text == "[MenuGuiSkin2[1]]");   // the offer is gone
	}

	[Fact]
	public void LevelNeedingAnUnboughtTractorOffersIt()
	{
		Start();
		ToLevelChoice();
		for (int i = 1; i <= 3; i++)
			host.Game.LevelHaulage[i].SetUnlockState(true);   // level 4 needs the second tractor
		Click("4");
		host.Run("quit");                   // the choice is kept across a restart
		Start(folder);
		ToLevelChoice();
		Click("Next");
		AssertState(7);
		AssertDrawn("You need to buy\nRunner");
		AssertDrawn("8,000 coins");

		host.Game.CoinNum = 20000;
		Click("BUY TRACTOR");
		Assert.Equal(12000, host.Game.CoinNum);
		Assert.Equal(1, host.Game.buyedTractor[1]);
		Assert.Equal(1, host.Game.SelectedCar);
		AssertState(1);
	}

	[Fact]
	public void LevelStartShowsTheAssignmentPaused()
	{
		Start();
		ToLevelChoice();
		Click("Next");
		AssertState(1);
		AssertDrawn("ACTUAL CARGO");
		AssertDrawn("Water cargo from the Central to the cowshed");
		Assert.False(host.Game.bIngameMenuActive);
		Click("OK");
		Assert.False(Drawn("ACTUAL CARGO"));
	}

	[Fact]
	public void TutorialPagesFollowTheFirstDelivery()
	{
		Start();
		ToLevelChoice();
		Click("Next");
		Click("OK");
		Click("YES");
		AssertDrawn("Welcome to the Farm");
		Click("OK");
		host.Trigger("CamColl");            // near the trailer's hitch
		AssertDrawn("Now connect the cargo");
		Click("OK");
		host.Trigger("vontato_utanfuto_06Water");
		AssertDrawn("Now take the cargo");
		Click("OK");
		host.Trigger("Plane");
		AssertDrawn("Now press the disconnect button");
		Assert.False(host.Game.bIngameMenuActive);
		Click("OK");
		Touch("ingame_connect_iphone");
		host.Frame();
		AssertDrawn("Succesfully finished");
	}

	[Fact]
	public void SuccessWindowPaysCoinsAndStarsAndUnlocksTheNextLevel()
	{
		Start();
		StartFirstLevel();
		host.Game.restSeconds = 100;        // within level 1's three-star time
		host.Game.LevelFinished();          // as the last turn of the level calls it
		host.Frame();
		AssertDrawn("Succesfully finished");
		AssertDrawn("Overall reward: 1100 coins");
		Assert.False(host.Game.bIngameMenuActive);

		Click("OK");
		Assert.Equal(6100, host.Game.CoinNum);
		Assert.Equal(3, host.Game.LevelHaulage[0].GetStarNum());
		Assert.True(host.Game.LevelHaulage[1].isUnlocked());
		AssertState(6);
	}

	[Fact]
	public void PauseResumesAndLeavesForTheMainMenu()
	{
		Start();
		StartFirstLevel();
		Touch("ingame_pause");
		AssertDrawn("GAME PAUSED!");
		Assert.False(host.Game.bIngameMenuActive);
		Click("RESUME");
		Assert.False(Drawn("GAME PAUSED!"));
		Assert.True(host.Game.bIngameMenuActive);

		Touch("ingame_pause");
		Click("MAIN MENU");
		host.Frame();
		AssertState(2);
		Assert.Equal(0, host.Gui.stateIndex);
		AssertDrawn("Play");
	}

	[Fact]
	public void EmptyTankOffersFuelForCoinsOrTheNotEnoughPage()
	{
		Start();
		StartFirstLevel();
		Touch("ingame_fuel");               // no refuel offer while there is fuel in the tank
		Assert.False(Drawn("GET FUEL"));
		Assert.True(host.Game.bIngameMenuActive);
		TraktorAttribute tank = host.Game.Traktors[host.Game.SelectedCar];
		tank.iCurrentFuel = 0.001f;
		Touch("iranyitonyil_gas");          // gas on the last drop
		AssertDrawn("fulfill your tank for 500 coins");
		Click("GET FUEL");
		Assert.Equal(4500, host.Game.CoinNum);
		Assert.Equal(tank.iMaxFuel, tank.iCurrentFuel);
		Assert.False(Drawn("GET FUEL"));
		Assert.True(host.Game.bIngameMenuActive);

		host.Game.CoinNum = 100;
		tank.iCurrentFuel = 0.001f;
		Touch("iranyitonyil_gas");
		Click("GET FUEL");
		AssertDrawn("Not enough coins!");
		Assert.Equal(100, host.Game.CoinNum);
		Assert.Equal(0, tank.iCurrentFuel);
	}
}
