using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the host anew, with the engine's statics and PlayerPrefs reset, and drives it
/// with the host's own commands.
/// </summary>
public abstract class HostTest
{
    readonly StringWriter output = new StringWriter();

    protected HostTest()
    {
        Console.SetOut(output);
        PlayerPrefs.ints.Clear();
        Time.timeScale = 1;
        AudioListener.volume = 1;
        Engine.quit = false;
        adInitialize.initializeOnce = true;
        GamePlayController.isNext = false;
        Hookness.NoOfPillars = Hookness.NoOfRacks = Hookness.NoOfSlides = Hookness.NoOfBoarders = 0;
        Program.Start();
    }

    protected static void Run(params string[] commands)
    {
        foreach (string command in commands)
            Program.Run(command);
    }

    protected static GameObject Obj(string name) => GameObject.Find(name);
    protected static bool On(string name) => Obj(name).activeInHierarchy;
    protected int Printed(string text) => output.ToString().Split('\n').Count(l => l.Contains(text));

    protected static void StartLevel(int level) =>
        Run("click MainMenu Buttons Play", $"click MainMenu Levels {level}", "click MainMenu NextButtonFunction");

    /// <summary>The truck reaches the parking zone and the view has switched to the crane.</summary>
    protected static void ToCrane(string parking = "Parking") => Run($"touch Player {parking}", "wait 2.5");

    protected static void Place(string part, string marker, int count)
    {
        for (int i = 1; i <= count; i++)
            Run($"touch Hook {part}{i}", $"touch {part}{i} {marker}{i}");
    }

    /// <summary>OK on the instruction, then back at the parking zone with the next part set.</summary>
    protected static void NextPartSet() => Run("wait 1.5", "click Parking OkInstruction", "wait 2", "touch Player Parking", "wait 2.5");
}
