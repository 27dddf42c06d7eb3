using UnityEngine;

/// <summary>Script on the "Main Camera": follows a target from behind at a distance and height.</summary>
public class CameraAttacher : MonoBehaviour
{
	public Transform target;
	public float distance = 10;
	public float height = 8;
	public bool bEnableOffset;

	/// <summary>Puts the camera behind and above the target, by distance and height.</summary>
	public void SetOffsets()
	{
		if (target == null)
			return;
		Vector3 p = target.position;
		Vector3 f = target.forward;
		transform.position = new Vector3(p.x - f.x * distance, p.y + height, p.z - f.z * distance);
	}

	void LateUpdate()
	{
		SetOffsets();
	}
}
