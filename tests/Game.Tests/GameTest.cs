using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Base of the tests: a fresh engine, an empty data folder (no save, no settings) and the game's
/// build list and scenes, as the example registers them.
/// </summary>
public abstract class GameTest : IDisposable
{
    protected readonly string dataDir = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));

    protected GameTest()
    {
        Engine.Reset();
        Environment.SetEnvironmentVariable("GAME_DATA_DIR", dataDir);
        HintSystem.hint = true;
        GameManager.currentItem = null;
        GameManager.slotItem = null;
        GameManager.state = States.Normal;
        GameScenes.Register();
    }

    /// <summary>
    /// Makes scene a room (GameInit, the camera, SaveGame) that also holds what build adds.
    /// </summary>
    protected static void Holds(string scene, Action build = null)
    {
        Engine.SetSceneContent(scene, () => { GameScenes.Room(); build?.Invoke(); });
    }

    /// <summary>
    /// Loads scene as a room holding what build adds, then runs one frame so that every Start has
    /// run.
    /// </summary>
    protected static void Room(string scene, Action build = null)
    {
        Holds(scene, build);
        SceneManager.LoadScene(scene);
        Engine.Step();
    }

    protected static string Scene => SceneManager.GetActiveScene().name;

    protected static bool Shown(string menu) => GameManager.GetMenu(menu).GetComponent<Canvas>().enabled;

    protected static bool Flag(string name) => GameManager.VarManager.GetBool(name);

    /// <summary>The line showing in the "Speech" menu.</summary>
    protected static string Speech => GameManager.GetMenu("Speech").GetComponentInChildren<UnityEngine.UI.Text>().text;

    /// <summary>No game message threw (the engine logs what a message throws, as Unity does).</summary>
    protected static void NoExceptions() => Assert.DoesNotContain(Engine.log, l => l.Contains("Exception"));

    /// <summary>Presses at from, holds the mouse at to for frames (during runs after the press), releases.</summary>
    protected static void Drag(Vector3 from, Vector3 to, int frames = 60, Action during = null)
    {
        Engine.mousePosition = Camera.main.WorldToScreenPoint(from);
        Engine.mouseButton = true;
        Engine.Step();
        during?.Invoke();
        Engine.mousePosition = Camera.main.WorldToScreenPoint(to);
        Engine.Step(frames);
        Engine.mouseButton = false;
        Engine.Step();
    }

    public void Dispose()
    {
        if (Directory.Exists(dataDir)) Directory.Delete(dataDir, true);
    }
}
