// The host: the part of the Unity engine that the scripts do not hold. It builds the two scenes in
// code, as the engine would load them from the scene files (which are not here), runs frames and
// takes typed commands. Art is not drawn: each object is a placeholder carrying its components.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Reads until input ends or a script sets Engine.quit, which is checked before each read, so a
    /// command that quits stops the loop at once. An exception from a command, or from any script
    /// it reaches through Send, is printed and the next line is read.
    /// </summary>
    public static void Main()
    {
        Start();
        string line;
        while (!Engine.quit && (line = Console.ReadLine()) != null)
        {
            try
            {
                Run(line);
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
        }
    }

    public static void Start()
    {
        // Index order is load order: GamePlayController's Next and Home load index 0 and Restart
        // loads index 1, so swapping these entries would send those buttons to the wrong scene.
        SceneManager.scenes = new() { ("main menu", MainMenu), ("gameplay", GamePlay) };
        SceneManager.LoadScene(0);
        // This first frame runs the menu's Start methods before the first command is read.
        Engine.Frame();
    }

    /// <summary>One command, then one frame.</summary>
    public static void Run(string line)
    {
        // Empty entries are dropped, so extra spaces do no harm; a blank line gives no words,
        // FirstOrDefault gives null, and the null case returns without a frame.
        string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        switch (w.FirstOrDefault())
        {
            case null:
                return;
            case "click" when w.Length > 2:
                // The optional fourth word goes as a double when it parses, else as the raw
                // string, and later words are ignored; Send converts it to the method's parameter
                // type, so for an int parameter "click X M 2" passes 2. A missing object only
                // prints a line, and the frame still runs.
                Find(w[1])?.SendMessage(w[2], w.Length < 4 ? null : double.TryParse(w[3], out double n) ? n : w[3]);
                break;
            // A pressed key lasts one frame: the Frame at the end of Run lets the scripts see it,
            // then clears Engine.keys.
            case "key" when w.Length > 1 && Enum.TryParse(w[1], out KeyCode key):
                Engine.keys.Add(key);
                break;
            case "touch" when w.Length > 2:
                GameObject a = Find(w[1]), b = Find(w[2]);
                // Both lookups run first, so each missing name prints its own line; Contact then
                // sends OnTriggerEnter both ways only when each object has a Collider and is
                // active in the hierarchy.
                if (a && b)
                    Engine.Contact(a, b);
                break;
            case "wait" when w.Length > 1 && float.TryParse(w[1], out float seconds):
                // For a positive time the loop runs ceil(seconds × 60) − 1 frames and the Frame
                // after the switch adds the last: 1 gives 59 + 1 = 60 frames, 0.5 gives 29 + 1 =
                // 30, and 0 or a negative number still gives one. Once Engine.quit is set the loop
                // stops, though the final Frame still runs.
                for (int i = 1; i < seconds * 60 && !Engine.quit; i++)
                    Engine.Frame();
                break;
            // Only a bare "show" lists roots, those whose own activeSelf is set; objects taken out
            // of Engine.roots, such as the car template, are not listed.
            case "show" when w.Length == 1:
                Console.WriteLine($"timeScale {Time.timeScale}, volume {AudioListener.volume}");
                foreach (Transform root in Engine.roots.Where(r => r.gameObject.activeSelf))
                    Console.WriteLine(root.gameObject.name);
                break;
            // A longer "show" prints the named object's tree and ignores later words; a missing
            // name prints only the lookup message.
            case "show":
                Show(Find(w[1]), "");
                break;
            // Anything not matched, including a known command whose when clause failed (too few
            // words, a key that is not a KeyCode name, a wait without a number), prints the usage
            // and returns without a frame.
            default:
                Console.WriteLine("commands: click OBJECT METHOD [ARG], key NAME, touch OBJECT OBJECT, wait SECONDS, show [OBJECT]");
                return;
        }
        // Every accepted command ends here, so one that changed nothing, like a click on a missing
        // object, still advances one frame.
        Engine.Frame();
    }

    /// <summary>
    /// GameObject.Find walks everything reachable from Engine.roots, active or not, depth first,
    /// and returns the first match, so a duplicate name resolves to the earlier one in that walk.
    /// </summary>
    static GameObject Find(string name)
    {
        GameObject g = GameObject.Find(name);
        if (!g)
            Console.WriteLine("no object " + name);
        return g;
    }

    /// <summary>
    /// Prints one line per object and recurses into every child, active or not, indenting two more
    /// spaces per level; position and angles are world values.
    /// </summary>
    static void Show(GameObject g, string indent)
    {
        if (!g)
            return;
        // Parts are appended in component order; Text, any Renderer (MeshRenderer included),
        // Camera and Rigidbody add text, everything else adds nothing. The _MainTex offset reads
        // (0.00, 0.00) until something sets it.
        string state = string.Concat(g.components.Select(c => c switch
        {
            Text t => $", text \"{t.text}\"",
            Renderer r => $", renderer {(r.enabled ? "on" : "off")} offset {r.material.GetTextureOffset("_MainTex")}",
            Camera camera => $", depth {camera.depth}",
            Rigidbody body => $", kinematic {body.isKinematic}",
            _ => ""
        }));
        Console.WriteLine($"{indent}{g.name} {(g.activeSelf ? "on" : "off")} {g.transform.position} {g.transform.eulerAngles}{state}");
        foreach (Transform child in g.transform.children)
            Show(child.gameObject, indent + "  ");
    }

    /// <summary>
    /// Objects are built active, so SetActive(true) changes nothing and sends no Awake, while false
    /// only marks the object off. With a parent, local position and rotation are reset, so the
    /// child starts at the parent's origin and orientation.
    /// </summary>
    static GameObject New(string name, GameObject parent = null, bool active = true, string tag = "Untagged")
    {
        GameObject g = new GameObject(name) { tag = tag };
        if (parent)
        {
            g.transform.parent = parent.transform;
            g.transform.localPosition = default;
            g.transform.localRotation = Quaternion.identity;
        }
        g.SetActive(active);
        return g;
    }

    /// <summary>
    /// Sets the world position and hands back the same object so it chains after New; in Parts it
    /// runs after parenting, so its numbers are world coordinates.
    /// </summary>
    static GameObject At(this GameObject g, float x, float y, float z)
    {
        g.transform.position = new Vector3(x, y, z);
        return g;
    }

    /// <summary>Slots with a hidden mesh each, and a marker as child 0; only the first marker is on.</summary>
    static GameObject Slots(string name, string slot, string marker, int count, GameObject parent, bool active)
    {
        // Names count from 1: slot "PillarSlot", marker "PillarPlacing" and count 5 give
        // PillarSlot1..PillarSlot5, each holding PillarPlacing1..5 tagged "PillarPlacing" with a
        // Collider. The marker is child 0 because it is the slot's only child.
        GameObject slots = New(name, parent, active);
        for (int i = 1; i <= count; i++)
        {
            GameObject s = New(slot + i, slots);
            s.AddComponent<MeshRenderer>().enabled = false;
            New(marker + i, s, i == 1, marker).AddComponent<Collider>();
        }
        return slots;
    }

    /// <summary>
    /// Each part gets a Collider and a T script that setUp wires to its slot group; parts are
    /// spread along x, so with count 4 Pillar1 stands at (1, 1, -5) and Pillar4 at (4, 1, -5).
    /// </summary>
    static void Parts<T>(string name, int count, GameObject parent, Action<T> setUp) where T : Component, new()
    {
        for (int i = 1; i <= count; i++)
        {
            GameObject part = New(name + i, parent).At(i, 1, -5);
            part.AddComponent<Collider>();
            setUp(part.AddComponent<T>());
        }
    }

    static void MainMenu()
    {
        GameObject menu = New("MainMenu");
        MainMenuManager manager = menu.AddComponent<MainMenuManager>();
        manager.AS = menu.AddComponent<AudioSource>();
        // Panels keeps this order and the next lines parent by index: Panels[0] holds the music
        // pair, Panels[1] the description images, text and Next button. Only PrivacyPanel starts
        // off.
        manager.Panels = new[] { New("MainMenuPanel", menu), New("LevelsPanel", menu), New("ExitPanel", menu), New("PrivacyPanel", menu, false) };
        // In each two-object pair, the second starts off, so one of each shows.
        manager.DescriptionImages = new[] { New("Level1Image", manager.Panels[1]), New("Level2Image", manager.Panels[1], false) };
        manager.Sound = new[] { New("MusicOn", manager.Panels[0]), New("MusicOff", manager.Panels[0], false) };
        manager.NextButton = New("NextButton", manager.Panels[1]);
        manager.DescriptionText = New("DescriptionText", manager.Panels[1]).AddComponent<Text>();
        manager.LoadingImage = New("LoadingImage", menu);
        // Ads is its own root, not a child of MainMenu.
        New("Ads").AddComponent<adInitialize>();
    }

    /// <summary>
    /// GamePlayController.Start leaves on only Levels[CurrentLevel − 1], so the levels must stay in
    /// this order: CurrentLevel 2 gives index 1, Level2, and Level1 goes off.
    /// </summary>
    static void GamePlay()
    {
        GamePlayController game = New("GamePlay").AddComponent<GamePlayController>();
        GameObject level1 = New("Level1"), level2 = New("Level2");
        game.Levels = new[] { level1, level2 };
        // Both result panels start off under the controller's object; its Update turns one on once
        // LevelComplete or isLevelFail is set.
        game.LevelCompletePanel = New("LevelCompletePanel", game.gameObject, false);
        game.LevelFailedPanel = New("LevelFailedPanel", game.gameObject, false);

        // Player and StartPosition share (0, 0, -40); Player and MainCamera carry tags for tag
        // lookups.
        GameObject player = New("Player", tag: "Player").At(0, 0, -40);
        player.AddComponent<Rigidbody>();
        player.AddComponent<Collider>();
        GameObject mainCamera = New("MainCamera", tag: "MainCamera");
        mainCamera.AddComponent<Camera>();
        mainCamera.AddComponent<SmoothFollowCSharp>().target = player.transform;
        // BlackPanel and InstructionPanel start off; RCCControls, BlackPanel, Crane and CraneHUD
        // are shared by both parking scripts.
        GameObject controls = New("RCCControls"), blackPanel = New("BlackPanel", active: false);
        GameObject instructionPanel = New("InstructionPanel", active: false);
        Text instructionText = New("InstructionText", instructionPanel).AddComponent<Text>();
        GameObject startPosition = New("StartPosition").At(0, 0, -40);

        // The crane turns about RotateObject, lifts its boom about RotateObject1 and carries the
        // hook at the end of its three arms.
        GameObject crane = New("Crane", active: false).At(0, 0, -10);
        // CraneHUD starts off like Crane; its fields point at the crane's pivots, arms and cameras
        // built below.
        UIManager hud = New("CraneHUD", active: false).AddComponent<UIManager>();
        hud.speed = 20;
        hud.RotateObject = New("RotateObject", crane);
        hud.RotateObject1 = New("RotateObject1", hud.RotateObject);
        // The boom pivot starts turned 200 degrees about z, and Arm1 sits 14 units out along that
        // pivot's local x.
        hud.RotateObject1.transform.localRotation = Quaternion.Euler(0, 0, 200);
        GameObject arm1 = New("Arm1", hud.RotateObject1);
        arm1.transform.localPosition = new Vector3(14, 0, 0);
        GameObject arm2 = New("Arm2", arm1), arm3 = New("Arm3", arm2);
        hud.Cran_Arms = new[] { arm1, arm2, arm3 };
        // Once Crane is active, "touch Hook Pillar1" lets Hookness reparent Pillar1 under the hook
        // if it holds nothing yet, and Pillar1's ThrowPillar gets the hook's collider in the same
        // Contact.
        GameObject hook = New("Hook", arm3);
        hook.AddComponent<Hookness>();
        hook.AddComponent<Collider>();
        hud.Camera1 = New("Camera1", crane);
        // Camera2 starts off; Camera1's camera is the one given to lerp_cam.
        hud.Camera2 = New("Camera2", crane, false);
        hud.camera3 = New("camera3", crane);
        lerp_cam view = crane.AddComponent<lerp_cam>();
        view.lerpCam = hud.Camera1.AddComponent<Camera>();
        hud.Camera2.AddComponent<Camera>();
        hud.camera3.AddComponent<Camera>();
        // InitialPos (0, 30, -40) and Target1 (0, 20, -30) are children of Crane placed in world
        // space, and Camera1 is moved onto InitialPos at build time.
        view.initialPos = New("InitialPos", crane).At(0, 30, -40).transform;
        view.target.Add(New("Target1", crane).At(0, 20, -30).transform);
        hud.Camera1.transform.position = view.initialPos.position;

        // Parking stands at (0, 0, -15) in Level1 with a Collider, so "touch" can reach it.
        Parking parking = New("Parking", level1).At(0, 0, -15).AddComponent<Parking>();
        parking.gameObject.AddComponent<Collider>();
        New("ParkingMarker", parking.gameObject);
        parking.Crane = crane;
        parking.RCCControls = controls;
        parking.CraneHUD = hud.gameObject;
        parking.StartPosition = startPosition;
        parking.InstructionPanel = instructionPanel;
        parking.InstructionText = instructionText;
        parking.BlackPanel = blackPanel;
        parking.TralaToShow = New("Trailer1", level1);
        parking.LevelOneThings = New("LevelOneThings", level1);
        // Only PillarLoad starts on, and below only PillarSet and the Pillars slots, so level 1
        // opens on its first kind of part.
        New("PillarLoad", parking.LevelOneThings);
        New("RackLoad", parking.LevelOneThings, false);
        New("SlideLoad", parking.LevelOneThings, false);
        parking.LevelOneThingsTTS = New("LevelOneThingsTTS", parking.TralaToShow);
        parking.BridgeThings = New("BridgeThings", level1);
        GameObject pillars = Slots("Pillars", "PillarSlot", "PillarPlacing", 5, parking.BridgeThings, true);
        GameObject racks = Slots("Racks", "RackSlot", "RacksPlacing", 5, parking.BridgeThings, false);
        GameObject slides = Slots("Slides", "SlideSlot", "SlidesPlacing", 5, parking.BridgeThings, false);
        // Each part's Throw script gets the slot group of its own kind; each kind has four parts
        // and five slots.
        Parts<ThrowPillar>("Pillar", 4, New("PillarSet", parking.LevelOneThingsTTS), t => t.Pillars = pillars);
        Parts<ThrowRacks>("Rack", 4, New("RackSet", parking.LevelOneThingsTTS, false), t => t.Racks = racks);
        Parts<ThrowSlides>("Slide", 4, New("SlideSet", parking.LevelOneThingsTTS, false), t => t.Slides = slides);

        Level2Parking parking2 = New("Level2Parking", level2).At(0, 0, -15).AddComponent<Level2Parking>();
        parking2.gameObject.AddComponent<Collider>();
        New("Level2ParkingMarker", parking2.gameObject);
        parking2.BlackPanel = blackPanel;
        parking2.Crane = crane;
        parking2.RCCControls = controls;
        parking2.CraneHUD = hud.gameObject;
        // Trailer2 starts off and holds the eight Boarder parts, while the nine BoarderSlots sit
        // directly under Level2 and start on.
        parking2.TralaToShow = New("Trailer2", level2, false);
        GameObject boarders = Slots("Boarders", "BoarderSlot", "BoarderPlacing", 9, level2, true);
        Parts<ThrowBoarder>("Boarder", 8, parking2.TralaToShow, t => t.Boarders = boarders);

        // AddComponent returns the script, so .gameObject leads back to LevelFail to add its
        // Collider.
        New("LevelFail").At(30, 0, 0).AddComponent<LevelFail>().gameObject.AddComponent<Collider>();

        // Traffic: four waypoints in a loop, and a car prefab that the scene does not run.
        TrafficManager traffic = New("TrafficManager").AddComponent<TrafficManager>();
        // The waypoints are corners of a 40 by 40 square: i = 0 to 3 give (100, 0, 0), (140, 0,
        // 0), (140, 0, 40), (100, 0, 40).
        WaypointScript[] waypoints = Enumerable.Range(0, 4)
            .Select(i => New("Waypoint" + (i + 1), traffic.gameObject).At(i == 1 || i == 2 ? 140 : 100, 0, i < 2 ? 0 : 40).AddComponent<WaypointScript>())
            .ToArray();
        // Each waypoint's only target is the next; the modulo turns 3 + 1 into 0 and closes the
        // loop.
        for (int i = 0; i < waypoints.Length; i++)
            waypoints[i].targetWaypoints = new[] { waypoints[(i + 1) % waypoints.Length].transform };
        GameObject car = New("Car");
        car.AddComponent<FakeCar>();
        // Out of Engine.roots, the car is in no traversal and activeInHierarchy is false for it,
        // so its FakeCar gets no Start or Update and Find cannot see it; Instantiate puts each
        // copy back into the roots.
        Engine.roots.Remove(car.transform);
        traffic.cars = new[] { car };
        traffic.totalCars = 2;

        New("Pointer").AddComponent<WayPoints1>().points = New("Point").At(10, 0, 10).transform;
        GameObject surface = New("Surface");
        surface.AddComponent<MeshRenderer>();
        surface.AddComponent<ExampleClass>();
    }
}
