using UnityEngine;

public class LevelFail : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    void OnTriggerEnter(Collider Col)
    {
        // Any of these vehicle tags entering the trigger fails the level; other colliders are
        // ignored.
        if (Col.gameObject.tag == "Dumper" || Col.gameObject.tag == "Player" || Col.gameObject.tag == "Brusher" || Col.gameObject.tag == "BullDozer")
        {


            GamePlayController.isLevelFail = true;
        }
    }
}
