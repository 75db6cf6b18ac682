/*
 * Gameplay tests drive a freshly started host through level 1 or 2 with its text commands: touch
 * pairs two named objects, click names a panel and one of its buttons, and wait lets time pass.
 * Each assertion then reads which objects are active, where they are, or the game's statics. Most
 * tests follow one path: StartLevel, then ToCrane to reach the crane view, then Place and
 * NextPartSet to work through each part set. Statics such as Hookness.pick, the Hookness counters,
 * Time.timeScale and GamePlayController.LevelComplete carry state from one step to the next, so
 * the order of the commands matters.
 */
using System.Linq;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

public class GamePlayTests : HostTest
{
    static Transform T(string name) => Obj(name).transform;

    [Fact]
    public void OnlyTheChosenLevelIsActive()
    {
        StartLevel(1);
        Assert.True(On("Level1") && On("Parking"));
        Assert.False(On("Level2") || On("Level2Parking"));
    }

    [Fact]
    public void ArrivingAtTheParkingZoneSwapsToTheCraneBehindAFade()
    {
        StartLevel(1);
        // After one second the truck is frozen (kinematic) and the black fade is up, but the crane
        // is not on yet. The swap happens within the next two seconds, and four seconds after that
        // Camera1 has reached Target1 to within 0.01.
        Run("touch Player Parking", "wait 1");
        Assert.True(Obj("Player").GetComponent<Rigidbody>().isKinematic);
        Assert.True(On("BlackPanel"));
        Assert.False(On("ParkingMarker") || On("Crane"));
        Run("wait 2");
        Assert.True(On("Crane") && On("CraneHUD") && On("Trailer1"));
        Assert.False(On("Player") || On("MainCamera") || On("RCCControls") || On("BlackPanel"));
        Run("wait 4");
        Assert.True(Vector3.Distance(T("Camera1").position, T("Target1").position) < 0.01f);
    }

    [Fact]
    public void CraneControlsTurnLiftExtendAndClearWhenEnabledAgain()
    {
        StartLevel(1);
        ToCrane();
        // The ranges allow about 20 degrees a second in either direction: one second left gives
        // about 20 degrees, and half a second right brings it back to about 10.
        Run("click CraneHUD RotateLeft", "wait 1", "click CraneHUD RotateLeftFalse");
        Assert.InRange(T("RotateObject").eulerAngles.y, 19, 21);
        Run("click CraneHUD RotateRight", "wait 0.5", "click CraneHUD RotateRightFalse");
        Assert.InRange(T("RotateObject").eulerAngles.y, 9, 11);
        Assert.Equal(1, Obj("camera3").GetComponent<Camera>().depth);
        // These checks read the raw z component of the quaternion. Three seconds of lowering
        // leaves it at about 1, held there by a limit, and four seconds of raising brings it down
        // to between 0.89 and 0.9.
        Run("click CraneHUD Down", "wait 3", "click CraneHUD Down_False");
        Assert.InRange(T("RotateObject1").localRotation.z, 0.99988f, 1);
        Run("click CraneHUD UP", "wait 4", "click CraneHUD Up_False");
        Assert.InRange(T("RotateObject1").localRotation.z, 0.89f, 0.9f);
        Run("click CraneHUD ChangeCamera");
        Assert.True(On("Camera2"));
        Assert.False(On("Camera1"));

        // The arms extend in stages, arm 1 first, and stop at their limits.
        Run("click CraneHUD Onextend_for", "wait 0.5");
        // Half a second in, arm 1 is still moving and arm 2 has not started; arm 2 moves only once
        // arm 1 passes 40.5.
        Assert.Equal(0, T("Arm2").localPosition.z);
        Assert.InRange(T("Arm1").localPosition.x, 30, 40.5f);
        Run("wait 3", "click CraneHUD Onextend_for_false");
        // After three more seconds each arm sits just past its limit, which bounds how far one
        // frame can overshoot.
        Assert.InRange(T("Arm1").localPosition.x, 40.5f, 41.3f);
        Assert.InRange(T("Arm2").localPosition.z, -26.8f, -26);
        Assert.InRange(T("Arm3").localPosition.z, -26.8f, -26);
        Run("click CraneHUD Onextend_back", "wait 3", "click CraneHUD Onextend_back_false");
        Assert.InRange(T("Arm1").localPosition.x, 13.2f, 14);
        Assert.InRange(T("Arm2").localPosition.z, 0, 0.8f);
        Assert.InRange(T("Arm3").localPosition.z, 0.7f, 1.5f);

        // A button held while the controls go away is released when they come back.
        Run("click CraneHUD RotateLeft");
        // RotateLeft stays held while all four pillars are placed and the instruction takes the
        // crane away. NextPartSet then brings the crane back.
        Place("Pillar", "PillarPlacing", 4);
        NextPartSet();
        Assert.True(On("CraneHUD"));
        float y = T("RotateObject").eulerAngles.y;
        Run("wait 1");
        // The yaw does not change over a whole second, so the held rotate flag was cleared when
        // the controls were enabled again.
        Assert.Equal(y, T("RotateObject").eulerAngles.y);
    }

    [Fact]
    public void TheHookCarriesAPartToTheLitMarker()
    {
        StartLevel(1);
        ToCrane();
        Run("touch Hook Pillar1");
        // Touching the hook parents the pillar to it. Because Transform.position is worked out
        // through the parent chain, turning the crane carries the pillar more than one unit.
        Assert.Same(T("Hook"), T("Pillar1").parent);
        Vector3 before = T("Pillar1").position;
        Run("click CraneHUD RotateLeft", "wait 1");
        Assert.True(Vector3.Distance(before, T("Pillar1").position) > 1);
        Run("touch Pillar1 PillarPlacing1");
        // A placed part lights its slot's mesh, hides both itself and its marker, clears
        // Hookness.pick so the hook is free again, and switches on the next marker.
        Assert.True(Obj("PillarSlot1").GetComponent<MeshRenderer>().enabled);
        Assert.False(On("PillarPlacing1") || On("Pillar1") || Hookness.pick);
        Assert.True(On("PillarPlacing2"));
        Assert.Equal(1, Hookness.NoOfPillars);
    }

    [Fact]
    public void AHeldPartBlocksASecondAndOnlyTheLitMarkerPlaces()
    {
        StartLevel(1);
        ToCrane();
        Run("touch Hook Pillar1", "touch Hook Pillar2");
        // While Hookness.pick is set, a second part is not taken. Pillar1 then fails at
        // PillarPlacing2 because only PillarPlacing1 is lit.
        Assert.NotSame(T("Hook"), T("Pillar2").parent);
        Run("touch Pillar1 PillarPlacing2");
        Assert.Equal(0, Hookness.NoOfPillars);
        Assert.False(Obj("PillarSlot2").GetComponent<MeshRenderer>().enabled);
        Assert.True(Hookness.pick && On("Pillar1"));
    }

    [Fact]
    public void LevelOneBringsPillarsThenRacksThenSlides()
    {
        StartLevel(1);
        ToCrane();
        Place("Pillar", "PillarPlacing", 4);
        Run("wait 1.5");
        Assert.Equal("Great! Now Go Back To Bring Racks", Obj("InstructionText").GetComponent<UnityEngine.UI.Text>().text);
        // The instruction pause slows the game to a timeScale of 0.001, so each frame's deltaTime
        // becomes 1/60 s × 0.001.
        Assert.Equal(0.001f, Time.timeScale);
        NextPartSet();
        Assert.True(On("RackSet") && On("Racks") && On("RackLoad"));
        Assert.False(On("PillarSet") || On("InstructionPanel"));
        Place("Rack", "RacksPlacing", 4);
        Run("wait 1.5");
        Assert.Equal("Great! Now Go Back To Bring Slides", Obj("InstructionText").GetComponent<UnityEngine.UI.Text>().text);
        NextPartSet();
        Assert.True(On("SlideSet") && On("Slides"));
        Place("Slide", "SlidesPlacing", 4);
        Run("wait 1.5");
        Assert.True(On("LevelCompletePanel"));
        Assert.False(On("CraneHUD"));
        // Completion is reported once, even though waits go on running frames after the last
        // slide.
        Assert.Equal(1, Printed("Calling?"));
    }

    [Fact]
    public void TheInstructionPauseHoldsTheGameUntilOk()
    {
        StartLevel(1);
        ToCrane();
        Place("Pillar", "PillarPlacing", 4);
        // With the game slowed, five seconds of waiting changes nothing: the instruction and the
        // crane stay up until OK is clicked.
        Run("wait 5");
        Assert.True(On("InstructionPanel") && On("Crane"));
        Run("click Parking OkInstruction");
        Assert.True(On("BlackPanel"));
        Assert.False(On("Player"));
        Run("wait 1");
        // The truck comes back at StartPosition with physics on again, behind a fade that clears a
        // second later.
        Assert.True(On("Player") && On("ParkingMarker") && On("BlackPanel"));
        Assert.False(On("Crane") || On("InstructionPanel") || Obj("Player").GetComponent<Rigidbody>().isKinematic);
        Assert.Equal(T("StartPosition").position.z, T("Player").position.z);
        Run("wait 1");
        Assert.False(On("BlackPanel"));
        Run("wait 3");
        Assert.False(On("InstructionPanel"));
    }

    [Fact]
    public void LevelTwoCompletesAfterEightBorders()
    {
        // Level 2 is unlocked first. Without it, choosing level 2 leaves NextButton hidden and
        // StartLevel could not start it.
        PlayerPrefs.SetInt("UnLockedLevels", 2);
        StartLevel(2);
        ToCrane("Level2Parking");
        Assert.True(On("Trailer2"));
        Place("Boarder", "BoarderPlacing", 7);
        Run("wait 2");
        Assert.False(On("LevelCompletePanel"));
        // Seven borders are not enough. The eighth completes the level, raises UnLockedLevels from
        // 2 to 3 and lights the next marker.
        Run("touch Hook Boarder8", "touch Boarder8 BoarderPlacing8", "wait 1.5");
        Assert.True(On("LevelCompletePanel") && On("BoarderPlacing9"));
        Assert.Equal(1, Printed("Calling?"));
        Assert.Equal(3, PlayerPrefs.GetInt("UnLockedLevels"));
    }

    [Fact]
    public void AVehicleInAFailZoneFailsTheLevel()
    {
        StartLevel(1);
        // Only the player's vehicle fails the level: another object touching the fail zone is
        // ignored.
        Run("touch Parking LevelFail");
        Assert.False(On("LevelFailedPanel"));
        Run("touch Player LevelFail");
        Assert.True(On("LevelFailedPanel"));
    }

    [Fact]
    public void EndScreensUnlockRestartAndReturnToTheMenu()
    {
        StartLevel(1);
        Run("touch Player LevelFail", "click GamePlay Restart");
        // Restart reloads scene 1, so the scene line is printed twice: once for the first start
        // and once for the restart.
        Assert.Equal(2, Printed("scene 1: gameplay"));
        Assert.True(On("Level1"));
        Assert.False(On("LevelFailedPanel"));
        // Setting the static is enough for the completion panel to appear within a tenth of a
        // second.
        GamePlayController.LevelComplete = true;
        Run("wait 0.1");
        Assert.True(On("LevelCompletePanel"));
        Run("click GamePlay Next", "click MainMenu Levels 2");
        Assert.True(On("LevelsPanel") && On("NextButton"));
        StartLevel(2);
        Run("click GamePlay Home");
        Assert.True(On("MainMenuPanel"));
        Assert.False(On("LevelsPanel"));
    }

    [Fact]
    public void TrafficCarsStartOnFreeWaypointsAndFollowTheLoop()
    {
        StartLevel(1);
        // Each car is a root object of the scene, found here by its FakeCar component.
        FakeCar[] cars = Engine.roots.Select(r => r.GetComponent<FakeCar>()).Where(c => c).ToArray();
        Assert.Equal(2, cars.Length);
        Assert.NotEqual(cars[0].currentWaypoint, cars[1].currentWaypoint);
        Transform[] next = cars.Select(c => c.currentWaypoint.GetComponent<WaypointScript>().getNext()).ToArray();
        Run("wait 4.5");
        // After 4.5 seconds each car has moved on to the waypoint that followed its first one, and
        // each stays at a height of 1.
        Assert.Equal(next, cars.Select(c => c.currentWaypoint));
        Assert.All(cars, c => Assert.Equal(1, c.transform.position.y));

        // The default 20 cars on the two waypoints left: two are placed and the frame ends.
        TrafficManager more = Obj("TrafficManager").AddComponent<TrafficManager>();
        more.cars = Obj("TrafficManager").GetComponent<TrafficManager>().cars;
        // The five-second bound fails the test if the added manager keeps looking for free
        // waypoints instead of returning once they run out.
        Assert.True(Task.Run(() => Run("wait 0.1")).Wait(5000));
        Assert.Equal(4, Engine.roots.Count(r => r.GetComponent<FakeCar>()));
    }

    [Fact]
    public void TheChaseCameraFollowsTheVehicle()
    {
        StartLevel(1);
        // With the truck turned to a yaw of 90, its forward axis is +x. The camera should settle
        // 10 units behind it on x and about 5 above, and face the same way.
        T("Player").rotation = Quaternion.Euler(0, 90, 0);
        Run("wait 4");
        Vector3 offset = T("MainCamera").position - T("Player").position;
        Assert.InRange(offset.x, -10.1f, -9.9f);
        Assert.InRange(offset.y, 4.9f, 5);
        Assert.InRange(T("MainCamera").eulerAngles.y, 89, 91);
    }

    [Fact]
    public void APointerFacesItsPointAndTheSurfaceScrolls()
    {
        StartLevel(1);
        Assert.InRange(T("Pointer").eulerAngles.y, 44.9f, 45.1f);
        Material material = Obj("Surface").GetComponent<Renderer>().material;
        float offset = material.GetTextureOffset("_MainTex").y;
        Run("wait 2");
        // The texture offset grows by about 1 over two seconds, which is about 0.5 a second.
        Assert.InRange(material.GetTextureOffset("_MainTex").y - offset, 0.99f, 1.01f);
    }
}
