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

    public void Dispose()
    {
        if (Directory.Exists(dataDir)) Directory.Delete(dataDir, true);
    }
}
