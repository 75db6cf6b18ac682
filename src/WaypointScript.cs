/*
 * Marks a traffic waypoint: it draws itself and its links in the editor, and getNext picks the
 * following waypoint.
 */
using UnityEngine;

public class WaypointScript : MonoBehaviour {
	public Transform[] targetWaypoints;
	public bool car = false;

	void OnDrawGizmos()
	{
		Gizmos.color = Color.yellow;
		Gizmos.DrawSphere(transform.position, 1);
		Gizmos.color = Color.red;
		if (targetWaypoints != null && targetWaypoints.Length > 0)
			foreach (Transform t in targetWaypoints)
				Gizmos.DrawLine(transform.position, t.position);
	}
	public Transform getNext()
	{
		// A single target is returned directly; otherwise Random.Range's exclusive upper bound
		// picks any index evenly.
		if (targetWaypoints.Length == 1)
			return targetWaypoints[0];
		else
			return targetWaypoints[Random.Range(0,targetWaypoints.Length)];	
	}
}
