using System;
using UnityEngine;

/// <summary>
/// Spawns up to totalCars traffic cars at random waypoints that have exactly one outgoing target
/// and no car yet.
/// </summary>
public class TrafficManager : MonoBehaviour {
	public WaypointScript[] waypoints;
	public GameObject[] cars;
	public int totalCars = 20;
	// Use this for initialization
	void Start () {
		waypoints = GetComponentsInChildren<WaypointScript>();
		// Loops until every car is placed or no free single-target waypoint is left.
		while (totalCars > 0 && Array.Exists(waypoints, w => w.targetWaypoints.Length == 1 && !w.car)) {
			WaypointScript randomWaypoint = waypoints[UnityEngine.Random.Range(0,waypoints.Length)];
			if (totalCars > 0 && randomWaypoint.targetWaypoints.Length == 1 && !randomWaypoint.car) {
				randomWaypoint.car = true;
				GameObject car = Instantiate(cars[UnityEngine.Random.Range(0,cars.Length)],randomWaypoint.transform.position +
					new Vector3(0,1f,0),Quaternion.identity);
				car.GetComponent<FakeCar>().currentWaypoint = randomWaypoint.targetWaypoints[0];
				car.transform.LookAt(randomWaypoint.targetWaypoints[0].position);
				totalCars--;
			}
		}
	}
}
