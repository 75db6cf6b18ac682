using UnityEngine;
/// <summary>
/// Turns this object to face points every frame.
/// </summary>
[System.Serializable]
public class WayPoints1 : MonoBehaviour
{
    public Transform points;
    int i;

    // Use this for initialization
    void Start ()
    {
        transform.LookAt(points.transform.position);
    }

    // Update is called once per frame
    void Update ()
    {
        transform.LookAt(points.transform.position);
    }
}
