/*
 * When this pillar touches a trigger tagged PillarPlacing, it reveals the next piece in Pillars,
 * advances the shared Hookness count and disables itself so it counts once.
 */
using UnityEngine;

public class ThrowPillar : MonoBehaviour {
    public GameObject Pillars;
    public static bool PillarPlaced;
    // Use this for initialization
    void Start () {
        PillarPlaced = false;
    }
	
	// Update is called once per frame
	void Update () {
		
	}
    void OnTriggerEnter(Collider col)
    {
        if(col.gameObject.tag == "PillarPlacing")
        {
            // The child index is the count so far: with 1 placed, child 1's mesh appears and child
            // 2's marker turns on.
            Pillars.transform.GetChild(Hookness.NoOfPillars).gameObject.GetComponent<MeshRenderer>().enabled = true;
            Pillars.transform.GetChild(Hookness.NoOfPillars).gameObject.transform.GetChild(0).gameObject.SetActive(false);
            Hookness.NoOfPillars++;
            Pillars.transform.GetChild(Hookness.NoOfPillars).gameObject.transform.GetChild(0).gameObject.SetActive(true);
            PillarPlaced = true;
            gameObject.SetActive(false);
        }
    }
}
