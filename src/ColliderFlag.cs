/// <summary>Which parts of the target zone a vehicle touches: in the target means on the Plane and
/// touching none of the four walls.</summary>
public class ColliderFlag
{
	public bool PlaneCollider, Wall01Collider, Wall02Collider, Wall03Collider, Wall04Collider;

	public void ResetAll()
	{
		PlaneCollider = Wall01Collider = Wall02Collider = Wall03Collider = Wall04Collider = false;
	}
}
