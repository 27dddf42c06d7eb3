using UnityEngine;

/// <summary>Script on the tractor: remembers the last trigger it touched and holds the hitch joint.
/// A hooked trailer carries it too, to report its own contacts with the target.</summary>
public class CarControll : MonoBehaviour
{
	public bool CameramoveUp;

	Collider lastCollider;

	public void StopTractor()
	{
		gameObject.rigidbody.velocity = new Vector3(0, 0, 0);
		gameObject.rigidbody.angularVelocity = new Vector3(0, 0, 0);
	}

	public void ResetCollider() { lastCollider = null; }

	public Collider GetCollider() { return lastCollider; }

	/// <summary>Hinges the trailer to the tractor.</summary>
	public void CreateJoiner(float alpha, GameObject joinedTrailer)
	{
		HingeJoint joint = gameObject.AddComponent<HingeJoint>();
		joint.connectedBody = joinedTrailer.rigidbody;
	}

	void OnTriggerEnter(Collider other)
	{
		GameMain gm = Gm();
		if (gameObject != gm.pcarSc.carObj)
		{
			gm.TriggerEnterUT(other);
			return;
		}
		if (other.name == "CamColl")
		{
			// Near a trailer's hitch: the camera rises to show it.
			CameramoveUp = true;
			gm.CameraMoveUp(this);
			return;
		}
		lastCollider = other;
		gm.TriggerEnterCar(other);
	}

	void OnTriggerExit(Collider other)
	{
		GameMain gm = Gm();
		if (gameObject != gm.pcarSc.carObj)
		{
			gm.TriggerExitUT(other);
			return;
		}
		if (other.name == "CamColl")
		{
			CameramoveUp = false;
			gm.CameraMoveDown(this);
			return;
		}
		if (other == lastCollider)
			lastCollider = null;
		gm.TriggerExitCar(other);
	}

	GameMain Gm()
	{
		return (GameMain)GameObject.Find("GameMain").GetComponent(typeof(GameMain));
	}
}
