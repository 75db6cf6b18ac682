/*
 * When this boarder touches a trigger tagged BoarderPlacing, it reveals the next piece in
 * Boarders, advances the shared Hookness count and disables itself so it counts once.
 */
using UnityEngine;

public class ThrowBoarder : MonoBehaviour {
    public GameObject Boarders;
    public static bool BoarderPlaced;
    // Use this for initialization
    void Start () {
        BoarderPlaced = false;
    }
	
	// Update is called once per frame
	void Update () {
		
	}
    void OnTriggerEnter(Collider col)
    {
        if(col.gameObject.tag == "BoarderPlacing")
        {
            // The child index is the count so far: with 2 placed, child 2's mesh appears and child
            // 3's marker turns on.
            Boarders.transform.GetChild(Hookness.NoOfBoarders).gameObject.GetComponent<MeshRenderer>().enabled = true;
            Boarders.transform.GetChild(Hookness.NoOfBoarders).gameObject.transform.GetChild(0).gameObject.SetActive(false);
            Hookness.NoOfBoarders++;
            Boarders.transform.GetChild(Hookness.NoOfBoarders).gameObject.transform.GetChild(0).gameObject.SetActive(true);
            BoarderPlaced = true;
            gameObject.SetActive(false);
        }
    }
}
