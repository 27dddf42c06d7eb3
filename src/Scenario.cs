/*
 * Plain data holder with only public fields and no methods; references and strings start null,
 * numbers zero and the flag false.
 */
using UnityEngine;
/// <summary>
/// Not derived from MonoBehaviour, so it cannot be attached to a GameObject as a component.
/// </summary>
public class Scenario
{


	public GameObject startLoc;
	public GameObject endLoc;
	public GameObject potkocsi;
	public GameObject Szallitmany;
	public GameObject Checker;

	public int turnNumber;
	public int finishedTurn;

	public string sStartLoc;
	public string sEndLoc;
	public string sPotkocsi;
	public string sSzallitmany;

	public string sChecker;
	public int iMaxCargoNum;

	public string sActual_cargo_start,
					sActual_cargo_end,
					sActual_cargo;

	public bool bFirstJoin;

}
