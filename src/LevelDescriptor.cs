using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>One level of a game mode: its saved state (selected, stars, unlocked), its content
/// (scenarios, rewards, star limits, the tractor it needs) and its turns.</summary>
public class LevelDescriptor
{
	public bool bSelected;
	public bool bOldSelectedSate;
	public int iStarNum;
	public bool bUnlocked;

	public List<Scenario> Scenarios = new List<Scenario>();
	public int currentScenario;

	public string sLevelDesc;
	public int MaxCargoInLevel;
	public int LostCargoInLevel;
	public int reward_fully_coins;
	public int reward_coins;
	public int actRevardType;

	int levelNum;
	int needTractor;
	int[] starLimits;
	bool bCargoLost;
	float flashTime;

	// An item farther than this from the trailer carrying it has fallen off.
	const float CargoReach = 5f;

	// Per level, by level number: the tractor it needs (1-based), the reward type (0: stars by
	// time, 1: by fully delivered loads), coins per fully and per barely delivered load, the
	// limits for 3, 2 and 1 stars (seconds at most, or loads at least) and the loads per route.
	static readonly int[,] LevelTable = {
		{ 1, 0, 100,  40, 120, 180,  300, 1 },
		{ 1, 1, 100,  40,   2,   1,    0, 2 },
		{ 1, 0, 120,  50, 150, 240,  360, 1 },
		{ 2, 1, 120,  50,   2,   1,    0, 1 },
		{ 2, 0, 150,  60, 240, 360,  480, 1 },
		{ 2, 1, 150,  60,   2,   1,    0, 2 },
		{ 3, 0, 180,  70, 300, 420,  600, 1 },
		{ 3, 1, 180,  70,   4,   3,    2, 2 },
		{ 3, 0, 200,  80, 300, 450,  600, 1 },
		{ 4, 1, 200,  80,   4,   3,    2, 2 },
		{ 4, 0, 250, 100, 420, 600,  900, 1 },
		{ 4, 1, 250, 100,   3,   2,    1, 1 },
		{ 5, 0, 300, 120, 480, 720,  960, 1 },
		{ 5, 1, 300, 120,   4,   3,    2, 1 },
		{ 5, 0, 400, 150, 600, 900, 1200, 1 },
	};

	// The routes each level drives, in order (rows of Routes); level 1's is the one its tutorial
	// describes.
	static readonly int[][] LevelRoutes = {
		new int[] { 10 }, new int[] { 1 }, new int[] { 2 }, new int[] { 0, 3 }, new int[] { 4, 1 },
		new int[] { 5 }, new int[] { 6, 2 }, new int[] { 7, 3 }, new int[] { 8, 4 }, new int[] { 9, 0 },
		new int[] { 5, 6, 7 }, new int[] { 1, 9, 3 }, new int[] { 2, 8, 4 }, new int[] { 5, 6, 7, 8 }, new int[] { 9, 0, 1, 2 },
	};

	// A route: the trailer, the cargo prefab, the pickup and target markers, and the cargo, the
	// pickup and the target as the player reads them.
	static readonly string[,] Routes = {
		{ "Ut01",       "cargo_hay",    "loc_barn",    "loc_field",   "Hay",    "barn",    "field" },
		{ "Ut02",       "cargo_logs",   "loc_forest",  "loc_sawmill", "Log",    "forest",  "sawmill" },
		{ "Ut03",       "cargo_crates", "loc_orchard", "loc_market",  "Apple",  "orchard", "market" },
		{ "Ut04",       "cargo_sacks",  "loc_mill",    "loc_bakery",  "Flour",  "mill",    "bakery" },
		{ "Ut05",       "cargo_bales",  "loc_field",   "loc_barn",    "Straw",  "field",   "barn" },
		{ "Ut06_milk",  "cargo_milk",   "loc_dairy",   "loc_village", "Milk",   "dairy",   "village" },
		{ "Ut06_water", "cargo_water",  "loc_well",    "loc_pasture", "Water",  "well",    "pasture" },
		{ "Ut06_gas",   "cargo_gas",    "loc_depot",   "loc_farm",    "Diesel", "depot",   "farm" },
		{ "Ut06_soda",  "cargo_soda",   "loc_factory", "loc_shop",    "Soda",   "factory", "shop" },
		{ "Ut08",       "cargo_stones", "loc_quarry",  "loc_road",    "Stone",  "quarry",  "road" },
		{ "Ut06_water", "cargo_water",  "loc_central", "loc_cowshed", "Water",  "Central", "cowshed" },
	};

	// Items in each route's cargo, children "item1".."itemN" of the cargo prefab.
	static readonly int[] RouteItems = { 6, 4, 5, 6, 8, 1, 1, 1, 1, 5, 1 };

	public void Init(bool selected, int level, int starNum, bool unlocked, int scenario)
	{
		bSelected = selected;
		levelNum = level;
		iStarNum = starNum;
		bUnlocked = unlocked;
		currentScenario = scenario;

		int l = level - 1;
		needTractor = LevelTable[l, 0];
		actRevardType = LevelTable[l, 1];
		reward_fully_coins = LevelTable[l, 2];
		reward_coins = LevelTable[l, 3];
		starLimits = new int[] { LevelTable[l, 4], LevelTable[l, 5], LevelTable[l, 6] };
		foreach (int r in LevelRoutes[l])
		{
			Scenario s = new Scenario();
			s.sPotkocsi = Routes[r, 0];
			s.sSzallitmany = Routes[r, 1];
			s.sStartLoc = Routes[r, 2];
			s.sEndLoc = Routes[r, 3];
			s.sActual_cargo = Routes[r, 4];
			s.sActual_cargo_start = Routes[r, 5];
			s.sActual_cargo_end = Routes[r, 6];
			s.iMaxCargoNum = RouteItems[r];
			s.turnNumber = LevelTable[l, 7];
			Scenarios.Add(s);
			MaxCargoInLevel += s.turnNumber;
		}
		sLevelDesc = string.Format("Level {0}: deliver {1} loads", level, MaxCargoInLevel);
	}

	public bool isUnlocked() { return bUnlocked; }
	public void SetUnlockState(bool unlocked) { bUnlocked = unlocked; }
	public int GetStarNum() { return iStarNum; }

	/// <summary>Keeps the best run: a worse replay does not lower the saved stars.</summary>
	public void SetStarNum(int stars)
	{
		if (stars > iStarNum)
			iStarNum = stars;
	}

	public int GetLevelNum() { return levelNum; }
	public int GetLevelNeedTractor() { return needTractor; }

	/// <summary>Stars for the time taken: only the time of day counts, less time gives more.</summary>
	public int GetRewardStarsNumInTime(DateTime time)
	{
		double seconds = time.TimeOfDay.TotalSeconds;
		for (int stars = 3; stars > 0; stars--)
			if (seconds <= starLimits[3 - stars])
				return stars;
		return 0;
	}

	/// <summary>Stars for the number of fully delivered loads.</summary>
	public int GetRewardStarsNumInCar(int delivered)
	{
		for (int stars = 3; stars > 0; stars--)
			if (delivered >= starLimits[3 - stars])
				return stars;
		return 0;
	}

	/// <summary>Back to the first load of the first route, nothing lost, its objects in place.</summary>
	public void RestartLevel(GameMain gm)
	{
		foreach (Scenario s in Scenarios)
			s.finishedTurn = 0;
		currentScenario = 0;
		LostCargoInLevel = 0;
		StartTurn(gm);
	}

	/// <summary>Counts the delivered load and moves on to the next route when this one is done;
	/// after the last one the index stays on it.</summary>
	public void NexTurnNoInit(GameMain gm)
	{
		Scenario s = Scenarios[currentScenario];
		s.finishedTurn++;
		if (s.finishedTurn >= s.turnNumber && currentScenario < Scenarios.Count - 1)
			currentScenario++;
	}

	/// <summary>Finishes the level after its last load, or lays out the next load and opens the
	/// turn window.</summary>
	public void NextTurn(GameMain gm)
	{
		Scenario last = Scenarios[Scenarios.Count - 1];
		if (last.finishedTurn >= last.turnNumber)
		{
			gm.LevelFinished();
			return;
		}
		StartTurn(gm);
		gm.bShowTurnFinishedWindow = true;
	}

	// Puts the route's trailer at its pickup with the cargo on it, and its target, hidden until
	// the trailer is hooked up.
	void StartTurn(GameMain gm)
	{
		Scenario s = Scenarios[currentScenario];
		s.startLoc = GameObject.Find(s.sStartLoc);
		s.endLoc = GameObject.Find(s.sEndLoc);
		s.potkocsi = GameObject.Find(s.sPotkocsi);
		if (!s.potkocsi)
			s.potkocsi = GameObject.Find(s.sPotkocsi + "(Clone)");
		s.potkocsi.transform.position = s.startLoc.transform.position;
		s.potkocsi.transform.rotation = s.startLoc.transform.rotation;
		s.Szallitmany = gm.CreateCargo(s.sSzallitmany);
		s.Szallitmany.transform.position = s.potkocsi.transform.position;
		s.Szallitmany.transform.parent = s.potkocsi.transform;
		s.Checker = gm.CreateChecker();
		s.Checker.transform.position = s.endLoc.transform.position;
		s.Checker.transform.rotation = s.endLoc.transform.rotation;
		EnableChecker(false);
		bCargoLost = false;
	}

	/// <summary>Takes the finished route's objects away (its target too while hidden, which
	/// GameMain cannot find) and puts its pickup marker back to normal.</summary>
	public void SetInitialState(int scenario)
	{
		Scenario s = Scenarios[scenario];
		if (s.startLoc)
			s.startLoc.renderer.material.color = Color.white;
		if (s.Checker)
			GameObject.Destroy(s.Checker);
		if (s.Szallitmany)
			GameObject.Destroy(s.Szallitmany);
	}

	public void EnableChecker(bool enable)
	{
		GameObject checker = Scenarios[currentScenario].Checker;
		if (checker)
			checker.SetActiveRecursively(enable);
	}

	public void SetStartLocRed()
	{
		Scenarios[currentScenario].startLoc.renderer.material.color = new Color(1f, 0f, 0f, 1f);
	}

	/// <summary>Blinks the target twice a second.</summary>
	public void FlashRect()
	{
		GameObject checker = Scenarios[currentScenario].Checker;
		if (!checker)
			return;
		flashTime += Time.deltaTime;
		Color c = checker.renderer.material.color;
		c.a = (int)(flashTime * 4f) % 2 == 0 ? 1f : 0.3f;
		checker.renderer.material.color = c;
	}

	/// <summary>The hooked trailer replaces the one in the scene: the cargo goes with it, and its
	/// contacts with the target are reported (CarControll on a trailer).</summary>
	public void AddRakomany(Transform joinedTrailer)
	{
		Scenario s = Scenarios[currentScenario];
		s.potkocsi = joinedTrailer.gameObject;
		s.Szallitmany.transform.parent = joinedTrailer;
		joinedTrailer.gameObject.AddComponent<CarControll>();
	}

	/// <summary>On unhooking in the target: a load with items missing is barely delivered.</summary>
	public void CheckCargo(GameMain gm)
	{
		if (!gm.TargetFinished)
			return;
		if (CargoOnTrailer() < Scenarios[currentScenario].iMaxCargoNum)
			LostCargoInLevel++;
	}

	/// <summary>The cargo moves to the free trailer left behind, which stays put until the car
	/// drives off.</summary>
	public GameObject UnJoin(Vector3 pos, Quaternion rot, GameObject freeTrailer)
	{
		Scenario s = Scenarios[currentScenario];
		s.potkocsi = freeTrailer;
		s.Szallitmany.transform.parent = freeTrailer.transform;
		freeTrailer.rigidbody.isKinematic = true;
		return freeTrailer;
	}

	/// <summary>True once when every item of the hooked load has fallen off.</summary>
	public bool CheckCargoInTheCar(GameMain gm)
	{
		if (!gm.bCargoJoined || bCargoLost)
			return false;
		bCargoLost = CargoOnTrailer() == 0;
		return bCargoLost;
	}

	// Items of the current load still within reach of the trailer carrying it.
	int CargoOnTrailer()
	{
		Scenario s = Scenarios[currentScenario];
		Vector3 trailer = s.potkocsi.transform.position;
		int n = 0;
		for (int i = 1; i <= s.iMaxCargoNum; i++)
			if ((s.Szallitmany.transform.Find("item" + i).position - trailer).sqrMagnitude <= CargoReach * CargoReach)
				n++;
		return n;
	}
}
