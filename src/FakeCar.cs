using UnityEngine;

/// <summary>
/// A traffic car: drives toward currentWaypoint at speed, facing it, and on reaching it takes the
/// waypoint's next one. Its height is kept, since it is spawned above the waypoint.
/// </summary>
public class FakeCar : MonoBehaviour
{
    public Transform currentWaypoint;
    public float speed = 10f;

    // Update is called once per frame
    void Update()
    {
        Vector3 target = new Vector3(currentWaypoint.position.x, transform.position.y, currentWaypoint.position.z);
        transform.LookAt(target);
        transform.position = Vector3.MoveTowards(transform.position, target, speed * Time.deltaTime);
        if (Vector3.Distance(transform.position, target) < 0.1f)
        {
            currentWaypoint = currentWaypoint.GetComponent<WaypointScript>().getNext();
        }
    }
}
