/*
 * Runs the game without the engine's own loop. It registers the scenes, loads the splash, waits
 * through the splash and the menu, then clicks the Play hotspot. It prints the scene, story stage,
 * variables, inventory, picked coins and music, then sends Escape for one step and prints the
 * resulting scene and save file.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The start: does what the engine would, from the splash to the menu, presses Play and prints
/// what the game did. A second run finds the save of the first and continues from it.
/// </summary>
public static class Program
{
    public static void Main()
    {
        // Must run first: LoadScene(0) finds its scene through the build list this sets, where
        // index 0 is "Splash".
        GameScenes.Register();
        Console.WriteLine("Save file present: " + SaveSystem.IsSaveExist());
        SceneManager.LoadScene(0);
        Engine.Wait(8f);
        Console.WriteLine("Scene: " + SceneManager.GetActiveScene().name);
        Console.WriteLine("Menus: " + string.Join(", ", GameManager.menuObject.Select(m => m.name + (m.GetComponent<Canvas>().enabled ? "" : " (hidden)"))));
        Console.WriteLine("Music: " + Music());

        Engine.Wait(4f);
        Console.WriteLine("Pressing Play");
        // While Play is still turned off the click does nothing, since TurnOff disables both its
        // Update and its collider.
        Engine.ClickWorld(GameObject.Find("Play").transform.position);
        Engine.Wait(1f);

        Console.WriteLine("Scene: " + SceneManager.GetActiveScene().name);
        Console.WriteLine("Story stage: " + GameManager.VarManager.state);
        Console.WriteLine("Variables: " + string.Join(", ", GameManager.VarManager.vars.Select(v => v.name + "=" + v.boolValue + "/" + v.intValue + "/" + v.stringValue)));
        Console.WriteLine("Inventory: " + string.Join(", ", GameManager.inventory.items.Select(i => i.name)));
        Console.WriteLine("Coins picked: " + GameManager.i.coinsManager.coins.Count(c => c.picked));
        Console.WriteLine("Music: " + Music());

        Console.WriteLine("Pressing Escape");
        Engine.keys.Add(KeyCode.Escape);
        Engine.Step();
        Engine.keys.Clear();
        Engine.Step(2);
        string save = Path.Combine(Application.persistentDataPath, "save.sav");
        Console.WriteLine("Scene: " + SceneManager.GetActiveScene().name);
        Console.WriteLine("Save file: " + save + (File.Exists(save) ? " (" + new FileInfo(save).Length + " bytes)" : " (none)"));
    }

    static string Music()
    {
        // A source that is not playing prints "off" even when a clip is set.
        AudioSource source = PlayMusic.instance.GetComponent<AudioSource>();
        return source.isPlaying ? source.clip.name : "off";
    }
}
