using System;
using UnityEngine;

/// <summary>Script on the scene object "PlayerCar": builds the chosen tractor and takes the driver's
/// input.</summary>
public class PlayerCar : MonoBehaviour
{
	public GameObject carObj;
	public Vector3 UtPos;

	int carIdx = -1;
	GameMain gm;

	const float Acceleration = 4f;	// m/s each second of gas
	const float Deceleration = 8f;	// m/s each second of brake
	const float TurnRate = 1f;		// rad/s

	/// <summary>Builds the tractor of that index (0-based) here, or keeps the one already built.</summary>
	public void InitPlayerCar(int tractor)
	{
		if (carObj && carIdx == tractor)
			return;
		if (carObj)
			Destroy(carObj);
		carObj = (GameObject)Instantiate(Resources.Load("prefabs/Traktor" + (tractor + 1), typeof(GameObject)), transform.position, transform.rotation);
		carObj.transform.parent = transform;
		carObj.AddComponent<CarControll>();
		carIdx = tractor;
	}

	/// <summary>Back at the start, standing, nothing hooked.</summary>
	public void Reset()
	{
		if (!carObj)
			return;
		carObj.transform.position = transform.position;
		carObj.transform.rotation = transform.rotation;
		carObj.GetComponent<CarControll>().StopTractor();
		UnJoin();
	}

	/// <summary>Frees the trailer from the hitch joint.</summary>
	public void UnJoin()
	{
		HingeJoint joint = (HingeJoint)carObj.GetComponent(typeof(HingeJoint));
		if (joint)
			joint.connectedBody = null;
	}

	/// <summary>Speeds up to the tractor's top speed, burning a unit of fuel a second unless fuel
	/// is unlimited; a dry tank raises the empty-tank state.</summary>
	public void Gas()
	{
		TraktorAttribute t = Gm().Traktors[Gm().SelectedCar];
		if (!Gm().bUnlimitedFuel)
		{
			t.iCurrentFuel = Math.Max(0f, t.iCurrentFuel - Time.deltaTime);
			if (t.iCurrentFuel <= 0)
				Gm().bShowFuelEmpty = true;
		}
		Drive(Math.Min(carObj.rigidbody.velocity.magnitude + Acceleration * Time.deltaTime, t.iMaxSpeed / 3.6f));
	}

	public void Brake()
	{
		Drive(Math.Max(carObj.rigidbody.velocity.magnitude - Deceleration * Time.deltaTime, 0f));
	}

	public void GoLeft()
	{
		carObj.rigidbody.angularVelocity = new Vector3(0, -TurnRate, 0);
	}

	public void GoRight()
	{
		carObj.rigidbody.angularVelocity = new Vector3(0, TurnRate, 0);
	}

	void Drive(float speed)
	{
		Vector3 f = carObj.transform.forward;
		carObj.rigidbody.velocity = new Vector3(f.x * speed, f.y * speed, f.z * speed);
	}

	GameMain Gm()
	{
		if (gm == null)
			gm = (GameMain)GameObject.Find("GameMain").GetComponent(typeof(GameMain));
		return gm;
	}
}
