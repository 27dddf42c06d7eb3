/*
 * Plain data holder of public string fields plus a starting Unity position and rotation.
 */
using UnityEngine;

public class CarProperties {

	public CarProperties (){
	
	}

	public string utanfuto;
	public string utanfuto_join;
	public string JoinedCar;
	public Vector3 initialPos;
	public Quaternion initialRot;
	public string joinedUtanfuto;
}
