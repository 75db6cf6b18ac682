/*
 * Hands the level over from driving to the crane, then completes it. Entering the trigger freezes
 * the player's rigidbody, and timed Invoke calls then fade in a black panel and swap the driving
 * camera and controls for the crane. The last step hides the player, shows the crane HUD and
 * starts lerp_cam's transition to its first target. Update completes the level one second after
 * the shared boarder count reaches 8.
 */
using UnityEngine;

public class Level2Parking : MonoBehaviour
{
    public GameObject BlackPanel;
    public GameObject RCCCamera;
    public GameObject Crane;
    public GameObject RCCControls;
    public GameObject Player;
    public GameObject CraneHUD;
    public GameObject TralaToShow;
    public GameObject Script;

    void Start()
    {
        RCCControls.SetActive(true);
        RCCCamera = GameObject.FindGameObjectWithTag("MainCamera");
        Player = GameObject.FindGameObjectWithTag("Player");
    }
    void Update()
    {
        if (Hookness.NoOfBoarders == 8)
        {
            Invoke("LevelComplete", 1.0f);
            // Moving the count past 8 keeps Update from scheduling LevelComplete again on later
            // frames.
            Hookness.NoOfBoarders = 9;
        }
    }
    void LevelComplete()
    {
        GamePlayController.LevelComplete = true;
        print("Calling?");
        CraneHUD.SetActive(false);

    }
    void OnTriggerEnter(Collider Col)
    {
        if (Col.gameObject.tag == "Player")
        {
            Col.gameObject.GetComponent<Rigidbody>().isKinematic = true;
            transform.GetChild(0).gameObject.SetActive(false);
            Invoke("BlackPanelSetting", 0.5f);

        }
    }
    void BlackPanelSetting()
    {
        BlackPanel.SetActive(true);
        Invoke("fun", 0.9f);
        Invoke("Trig", 1.7f);
    }
    void fun()
    {
        RCCCamera.SetActive(false);
        Crane.SetActive(true);
        RCCControls.SetActive(false);
    }
    void Trig()
    {
        Player.gameObject.SetActive(false);
        CraneHUD.SetActive(true);
        TralaToShow.SetActive(true);
        BlackPanel.SetActive(false);
        lerp_cam.isLerp = true;
        lerp_cam.i = 0;
    }
}
