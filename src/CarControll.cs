using UnityEngine;

/// <summary>Script on the tractor: remembers the last trigger it touched and holds the hitch joint.</summary>
public class CarControll : MonoBehaviour
{
	public bool CameramoveUp;

	public void StopTractor() { }
	public void ResetCollider() { }
	public Collider GetCollider() { return null; }
	public void CreateJoiner(float alpha, GameObject joinedTrailer) { }
}
