/*
 * Toggles a window between an ops state, showing MessageOps and BuyCoins, and a normal state,
 * showing MessageNormal and Buy.
 */
using UnityEngine;

public class UnlockLevelHelper : MonoBehaviour {
	public GameObject MessageOps;
	public GameObject MessageNormal;
	public GameObject Buy;
	public GameObject BuyCoins;

	public void OpenOpsWindow()
	{
		MessageOps.SetActive (true);
		MessageNormal.SetActive (false);
		Buy.SetActive (false);
		BuyCoins.SetActive (true);
	}
	
	/// <summary>
	/// Undoes OpenOpsWindow by swapping every pair back, so Buy and BuyCoins are never both
	/// visible.
	/// </summary>
	public void CloseOpsWindow()
	{
		MessageOps.SetActive (false);
		MessageNormal.SetActive (true);
		Buy.SetActive (true);
		BuyCoins.SetActive (false);
	}
}
