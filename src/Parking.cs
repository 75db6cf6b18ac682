/*
 * Runs a level where pillars, then racks, then slides are carried by crane to a bridge. Entering
 * the trigger hands the player over to the crane through timed Invoke steps behind a black panel.
 * Update watches the shared Hookness counts and, after each group of 4, pauses on an instruction
 * panel whose OK button resets the player to the start and shows the next set of parts. The third
 * group completes the level.
 */
using UnityEngine.UI;
using UnityEngine;
public class Parking : MonoBehaviour
{
    public int LevelOneParts;
    public GameObject Crane;
    public GameObject RCCCamera;
    public GameObject RCCControls;
    public GameObject Player;
    public GameObject TralaToShow;
    public GameObject CraneHUD;
    public GameObject StartPosition;
    public GameObject InstructionPanel;
    public GameObject LevelOneThings;
    public GameObject LevelOneThingsTTS;
    public GameObject BridgeThings;
    public GameObject BlackPanel;
    public GameObject Script;
    public GameObject ReloadButton;
    public Text InstructionText;
    public GameObject[] Levels;
    // Use this for initialization
    void Start()
    {
        LevelOneParts = 0;
        Crane.SetActive(false);
        CraneHUD.SetActive(false);
        TralaToShow.SetActive(false);
        RCCControls.SetActive(true);
        RCCCamera = GameObject.FindGameObjectWithTag("MainCamera");
        Player = GameObject.FindGameObjectWithTag("Player");
    }

    // Update is called once per frame
    void Update()
    {
        // Each check fires once: the count is moved to 5 right after scheduling, and pick is
        // cleared.
        if (Hookness.NoOfRacks == 4)
        {
            Hookness.pick = false;
            Invoke("showPanelRacks", 1);
            Hookness.NoOfRacks = 5;
        }
        if (Hookness.NoOfPillars == 4)
        {
            Hookness.pick = false;
            Invoke("showPanelPillar", 1);
            Hookness.NoOfPillars = 5;
        }
        if(Hookness.NoOfSlides == 4)
        {
            Hookness.pick = false;
            Invoke("LevelComplete", 1);
            Hookness.NoOfSlides = 5;
        }
    }
    void LevelComplete()
    {
        GamePlayController.LevelComplete = true;
        print("Calling?");
        CraneHUD.SetActive(false);
  
    }
    void showPanelRacks()
    {
        InstructionText.text = "Great! Now Go Back To Bring Slides";
        // A timeScale of 0.001 nearly freezes play behind the panel without stopping it entirely.
        Time.timeScale = 0.001f;
        CraneHUD.SetActive(false);
        InstructionPanel.SetActive(true);
    }
   void showPanelPillar()
    {
        InstructionText.text = "Great! Now Go Back To Bring Racks";
        Time.timeScale = 0.001f;
        CraneHUD.SetActive(false);
        InstructionPanel.SetActive(true);
    }
    void OKFunction()
    {
        // Re-enables the trigger marker hidden on entry so the player can start the next hand-off.
        transform.GetChild(0).gameObject.SetActive(true);
        // Advances one stage: from 0, child 0 of both part groups is hidden, child 1 is shown, and
        // BridgeThings child 1 is shown.
        LevelOneParts++;
        LevelOneThings.transform.GetChild(LevelOneParts - 1).gameObject.SetActive(false);
        LevelOneThings.transform.GetChild(LevelOneParts).gameObject.SetActive(true);

        LevelOneThingsTTS.transform.GetChild(LevelOneParts - 1).gameObject.SetActive(false);
        LevelOneThingsTTS.transform.GetChild(LevelOneParts).gameObject.SetActive(true);

        BridgeThings.transform.GetChild(LevelOneParts).gameObject.SetActive(true);
        Player.transform.position = StartPosition.transform.position;
        Player.transform.rotation = StartPosition.transform.rotation;
        InstructionPanel.SetActive(false);
        Player.gameObject.GetComponent<Rigidbody>().isKinematic = false;
        RCCCamera.SetActive(true);
        Player.SetActive(true);
        Crane.SetActive(false);
        CraneHUD.SetActive(false);
        TralaToShow.SetActive(false);
        RCCControls.SetActive(true);

    }
    public void OkInstruction()
    {
        // Must come before the Invoke calls: their delays run in scaled time, so at 0.001 the 0.9
        // s wait would last about 900 real seconds.
        Time.timeScale = 1;
        BlackPanel.SetActive(true);
        Invoke("OKFunction", 0.9f);
        Invoke("HideBlackPanel", 1.7f);
    }

    void HideBlackPanel()
    {
        BlackPanel.SetActive(false);
    }
    /// <summary>
    /// Delays count from here: the black panel covers the crane swap at 0.9 s and lifts at 1.7 s,
    /// when Trig also hides the player.
    /// </summary>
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
        // Starts lerp_cam's next transition toward its first target, i being the target index.
        lerp_cam.isLerp = true;
        lerp_cam.i = 0;
    }
    void OnTriggerEnter(Collider Col)
    {
       
        if (Col.gameObject.tag == "Player")
        {
            Col.gameObject.GetComponent<Rigidbody>().isKinematic = true;
            transform.GetChild(0).gameObject.SetActive(false);
            Invoke("BlackPanelSetting",0.5f);

        }
    }
}
