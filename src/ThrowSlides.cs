/*
 * When this slide touches a trigger tagged SlidesPlacing, it reveals the next piece in Slides,
 * advances the shared Hookness count and disables itself so it counts once.
 */
using UnityEngine;

public class ThrowSlides : MonoBehaviour {
    public GameObject Slides;
    public static bool SlidePlaced;
    // Use this for initialization
    void Start () {
        SlidePlaced = false;
    }
	
	// Update is called once per frame
	void Update () {
		
	}
    void OnTriggerEnter(Collider col)
    {
        if(col.gameObject.tag == "SlidesPlacing")
        {
            // The child index is the count so far: with 3 placed, child 3's mesh appears and child
            // 4's marker turns on.
            Slides.transform.GetChild(Hookness.NoOfSlides).gameObject.GetComponent<MeshRenderer>().enabled = true;
            Slides.transform.GetChild(Hookness.NoOfSlides).gameObject.transform.GetChild(0).gameObject.SetActive(false);
            Hookness.NoOfSlides++;
            Slides.transform.GetChild(Hookness.NoOfSlides).gameObject.transform.GetChild(0).gameObject.SetActive(true);
            SlidePlaced = true;
            gameObject.SetActive(false);
        }
    }
}
