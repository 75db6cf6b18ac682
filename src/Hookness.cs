using UnityEngine;

/// <summary>
/// The crane's hook: it takes a part it touches while it holds none, and is freed once a Throw
/// script reports that the part is placed. The counts are the parts placed so far, and each is the
/// index of the next slot of its kind.
/// </summary>
public class Hookness : MonoBehaviour
{
    public static int NoOfPillars;
    public static int NoOfRacks;
    public static int NoOfSlides;
    public static int NoOfBoarders;
    public static bool pick;
    // Use this for initialization
    void Start()
    {
        NoOfPillars = 0;
        NoOfRacks = 0;
        NoOfSlides = 0;
        NoOfBoarders = 0;
        pick = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (ThrowPillar.PillarPlaced || ThrowRacks.RackPlaced || ThrowSlides.SlidePlaced || ThrowBoarder.BoarderPlaced)
        {
            ThrowPillar.PillarPlaced = false;
            ThrowRacks.RackPlaced = false;
            ThrowSlides.SlidePlaced = false;
            ThrowBoarder.BoarderPlaced = false;
            pick = false;
        }
    }
    void OnTriggerEnter(Collider Col)
    {
        if (!pick && (Col.GetComponent<ThrowPillar>() != null || Col.GetComponent<ThrowRacks>() != null
            || Col.GetComponent<ThrowSlides>() != null || Col.GetComponent<ThrowBoarder>() != null))
        {
            // As a child of the hook, the part moves with the crane.
            Col.transform.parent = transform;
            pick = true;
        }
    }
}
