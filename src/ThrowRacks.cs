/*
 * When this rack touches a trigger tagged RacksPlacing, it reveals the next piece in Racks,
 * advances the shared Hookness count and disables itself so it counts once.
 */
using UnityEngine;

public class ThrowRacks : MonoBehaviour {
    public GameObject Racks;
    public static bool RackPlaced;
    // Use this for initialization
    void Start () {
        RackPlaced = false;
    }
	
	// Update is called once per frame
	void Update () {
		
	}
    void OnTriggerEnter(Collider col)
    {
        if(col.gameObject.tag == "RacksPlacing")
        {
            // The child index is the count so far: with 0 placed, child 0's mesh appears and child
            // 1's marker turns on.
            Racks.transform.GetChild(Hookness.NoOfRacks).gameObject.GetComponent<MeshRenderer>().enabled = true;
            Racks.transform.GetChild(Hookness.NoOfRacks).gameObject.transform.GetChild(0).gameObject.SetActive(false);
            Hookness.NoOfRacks++;
            Racks.transform.GetChild(Hookness.NoOfRacks).gameObject.transform.GetChild(0).gameObject.SetActive(true);
            RackPlaced = true;
            gameObject.SetActive(false);
        }
    }
}
