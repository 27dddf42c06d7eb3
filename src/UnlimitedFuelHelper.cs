/*
 * Switches one window between two UI states by toggling paired objects: the ops state shows its
 * label, message and BuyCoins, and the normal state shows their counterparts and Buy.
 */
using UnityEngine;

public class UnlimitedFuelHelper : MonoBehaviour {
	public GameObject labelOps;	
	public GameObject labelNormal;
	public GameObject MessageOps;
	public GameObject MessageNormal;
	public GameObject Buy;
	public GameObject BuyCoins;

	public void OpenOpsWindow()
	{
		labelOps.SetActive (true);
		labelNormal.SetActive (false);
		MessageOps.SetActive (true);
		MessageNormal.SetActive (false);
		Buy.SetActive (false);
		BuyCoins.SetActive (true);
	}
	
	/// <summary>
	/// Exact inverse of OpenOpsWindow, so calling the two in either order always leaves exactly one
	/// object of each pair active.
	/// </summary>
	public void CloseOpsWindow()
	{
		labelOps.SetActive (false);
		labelNormal.SetActive (true);
		MessageOps.SetActive (false);
		MessageNormal.SetActive (true);
		Buy.SetActive (true);
		BuyCoins.SetActive (false);
	}
}
