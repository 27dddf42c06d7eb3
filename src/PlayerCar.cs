using UnityEngine;

/// <summary>Script on the scene object "PlayerCar": builds the chosen tractor and takes the driver's
/// input.</summary>
public class PlayerCar : MonoBehaviour
{
	public GameObject carObj;
	public Vector3 UtPos;

	public void InitPlayerCar(int tractor) { }
	public void Reset() { }
	public void UnJoin() { }
	public void Gas() { }
	public void Brake() { }
	public void GoLeft() { }
	public void GoRight() { }
}
