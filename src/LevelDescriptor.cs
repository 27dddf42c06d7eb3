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
	int needTractor = 1;

	public void Init(bool selected, int level, int starNum, bool unlocked, int scenario)
	{
		bSelected = selected;
		levelNum = level;
		iStarNum = starNum;
		bUnlocked = unlocked;
		currentScenario = scenario;
		Scenarios.Add(new Scenario());
	}

	public bool isUnlocked() { return bUnlocked; }
	public void SetUnlockState(bool unlocked) { bUnlocked = unlocked; }
	public int GetStarNum() { return iStarNum; }
	public void SetStarNum(int stars) { iStarNum = stars; }
	public int GetLevelNum() { return levelNum; }
	public int GetLevelNeedTractor() { return needTractor; }

	public int GetRewardStarsNumInTime(DateTime time) { return 0; }
	public int GetRewardStarsNumInCar(int delivered) { return 0; }

	public void RestartLevel(GameMain gm) { }
	public void NexTurnNoInit(GameMain gm) { }
	public void NextTurn(GameMain gm) { }
	public void SetInitialState(int scenario) { }
	public void EnableChecker(bool enable) { }
	public void SetStartLocRed() { }
	public void FlashRect() { }
	public void AddRakomany(Transform joinedTrailer) { }
	public void CheckCargo(GameMain gm) { }
	public GameObject UnJoin(Vector3 pos, Quaternion rot, GameObject freeTrailer) { return freeTrailer; }
	public bool CheckCargoInTheCar(GameMain gm) { return false; }
}
