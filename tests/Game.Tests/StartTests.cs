/*
 * Drives the game from its first scene through the menu and the rooms. It covers the splash
 * timing, the single managers and menus a room sets up, Play with and without a save, Escape
 * saving and leaving or quitting, the reset menu, and the music and sound switches. Go, Escape and
 * PressPlay are the helpers that load scenes, press the back key and click Play. Sounding builds a
 * hotspot whose interaction plays its own clip, and it is shared with PlayingTests.
 */
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using SmartLocalization;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

#pragma warning disable SYSLIB0011 // the save file is read as SaveSystem writes it

/// <summary>Start, continue, save and leave, reset, music and sound switches.</summary>
public class StartTests : GameTest
{
    static void Go(string scene, float seconds = 0)
    {
        SceneManager.LoadScene(scene);
        // The single Step runs the new scene's start before any waiting. A seconds value of 0 adds
        // no time.
        Engine.Step();
        Engine.Wait(seconds);
    }

    /// <summary>Holds Escape (the back button) for four frames.</summary>
    static void Escape()
    {
        Engine.keys.Add(KeyCode.Escape);
        // The key stays held for four frames, then one more frame with it up lets the release be
        // seen.
        Engine.Step(4);
        Engine.keys.Clear();
        Engine.Step();
    }

    static void PressPlay()
    {
        Engine.ClickWorld(GameObject.Find("Play").transform.position);
        // The Step after the click lets the scene change started by Play take effect.
        Engine.Step();
    }

    [Fact]
    public void SplashLeadsToMenuThenRoomsBuildManagersOnceMenusHintAndStage()
    {
        // Build index 0 opens Splash, which gives way to MenuScene within eight seconds. In the
        // menu the room menus are hidden and only InvButton is shown.
        SceneManager.LoadScene(0);
        Engine.Step();
        Assert.Equal("Splash", Scene);
        Engine.Wait(8f);
        Assert.Equal("MenuScene", Scene);
        Assert.False(Shown("Speech") || Shown("HelpButton") || Shown("HUD"));
        Assert.True(Shown("InvButton"));

        Go("Kitchen");
        // The hint text and MainDoorOpened are set in Kitchen and are checked after MainHall
        // loads. There HintUI shows the text and the state reads House_UpperRoomLocked.
        string hint = LanguageManager.Instance.GetTextValue("Hint.MuteGateNS.KeyIHave");
        GameManager.VarManager.SetString("HintText", hint);
        GameManager.VarManager.SetBool("MainDoorOpened", true);
        Go("MainHall");

        // Two room loads must still leave exactly one GameManager-tagged object, one SoundManager
        // (the one GameManager holds) and one PlayMusic.
        Assert.Single(GameObject.FindGameObjectsWithTag("GameManager"));
        Assert.Single(Object.FindObjectsOfType<SoundManager>());
        Assert.Same(SoundManager.Instance, GameManager.i.soundManager);
        Assert.Single(Object.FindObjectsOfType<PlayMusic>());
        var gui = Object.FindObjectOfType<GameInit>().uiManager.gUI;
        // Menus are compared in order, name by name: each menu's shown state must equal its
        // enableOnStart flag in the GameInit list.
        Assert.Equal(gui.Select(m => m.name + m.enableOnStart), GameManager.menuObject.Select(m => m.name + Shown(m.name)));
        Assert.Equal(hint, GameManager.GetMenu("HintUI").GetComponentInChildren<Text>().text);
        Assert.Same(GameManager.GetMenu("HintUI").GetComponentInChildren<HintText>(), GameManager.hintText);
        Assert.Equal(GameState.House_UpperRoomLocked, GameManager.VarManager.state);
    }

    [Fact]
    public void PlayBeginsWithoutSaveAndContinuesFromSaveThenHintComesBack()
    {
        // With no save, Play after four seconds in the menu leads to BoatSceneDialogues with
        // GameMusic playing.
        Go("MenuScene", 4f);
        PressPlay();
        Assert.Equal("BoatSceneDialogues", Scene);
        Assert.Equal("GameMusic", PlayMusic.instance.GetComponent<AudioSource>().clip.name);

        GameManager.VarManager.SetBool("MainDoorOpened", true);
        GameManager.inventory.AddItem("Dagger");
        HintSystem.hint = false;
        Go("Kitchen");   // its SaveGame saves on entering
        // Changing the state after the save lets Play from the menu show that the values come from
        // the save file.
        GameManager.VarManager.SetBool("MainDoorOpened", false);
        GameManager.inventory.items.Clear();
        HintSystem.hint = true;

        Go("MenuScene", 4f);
        PressPlay();
        Assert.Equal("Kitchen", Scene);
        Assert.True(GameManager.VarManager.GetBool("MainDoorOpened"));
        Assert.Equal(GameState.House_UpperRoomLocked, GameManager.VarManager.state);
        Assert.True(GameManager.inventory.Contains("Dagger"));
        // After continuing, the hint is off at first and comes back within five seconds.
        Assert.False(HintSystem.hint);
        Engine.Wait(5f);
        Assert.True(HintSystem.hint);
    }

    [Fact]
    public void EscapeInRoomSavesAndGoesBackToMenuAndEscapeInMenuQuits()
    {
        // Kitchen is given a CurrScene object. After entering twice, 1.1 s each time, a save
        // exists, sceneName in PlayerPrefs is Kitchen, and only one CurrScene is present.
        Holds("Kitchen", () => GameScenes.Add<CurrScene>("CurrScene"));
        Go("Kitchen", 1.1f);
        Go("Kitchen", 1.1f);
        Assert.True(SaveSystem.IsSaveExist());
        Assert.Equal("Kitchen", PlayerPrefs.GetString("sceneName"));
        Assert.Single(Object.FindObjectsOfType<CurrScene>());
        GameManager.VarManager.SetBool("MainDoorOpened", true);

        // Escape in a room writes save.sav in dataDir, read back here directly. It must hold the
        // scene and the flag set after entering, quit must not be called, and MenuScene must
        // follow within eight seconds.
        Escape();
        GameData saved;
        using (FileStream file = File.OpenRead(Path.Combine(dataDir, "save.sav")))
            saved = (GameData)new BinaryFormatter().Deserialize(file);
        Assert.Equal("Kitchen", saved.curretScene);
        Assert.Contains(saved.vars, v => v.name == "MainDoorOpened" && v.boolValue);
        Assert.False(Engine.quitCalled);
        Engine.Wait(8f);
        Assert.Equal("MenuScene", Scene);

        // Escape in the menu calls quit and stores MenuScene as sceneName.
        Escape();
        Assert.True(Engine.quitCalled);
        Assert.Equal("MenuScene", PlayerPrefs.GetString("sceneName"));
    }

    [Fact]
    public void ResetMenuYesClearsSaveFlagsItemsAndCoinsNoCloses()
    {
        Go("Kitchen");
        GameManager.VarManager.SetBool("MainDoorOpened", true);
        GameManager.VarManager.SetInt("CollectedCoins", 2);
        GameManager.i.coinsManager.coins[1].picked = true;
        GameManager.inventory.AddItem("Dagger");
        GameManager.GetInvItem("Dagger").picked = true;
        GameManager.GetInvItem("Pouch").used = true;
        GameManager.inventory.newItems.Add(GameManager.GetInvItem("Pouch"));

        Go("MenuScene");
        Assert.True(GameManager.VarManager.GetBool("MainDoorOpened"));   // a save: no reset on Awake
        Object.FindObjectOfType<TurnOnResetMenu>().OnPointerClick(null);
        Assert.True(Shown("ResetMenu"));
        Transform menu = GameManager.GetMenu("ResetMenu").transform;
        // The Yes button carries both DeleteSaveGames and ResetGame, called here in that order.
        // The save, the flags, the coins, the item marks and both inventory lists are cleared, and
        // the reset line is spoken.
        menu.Find("Yes").GetComponent<DeleteSaveGames>().Delete();
        menu.Find("Yes").GetComponent<ResetGame>().Interact();

        Assert.False(SaveSystem.IsSaveExist());
        Assert.False(GameManager.VarManager.GetBool("MainDoorOpened"));
        Assert.Equal(0, GameManager.VarManager.GetInt("CollectedCoins"));
        Assert.DoesNotContain(GameManager.i.coinsManager.coins, c => c.picked);
        Assert.DoesNotContain(GameManager.dataInv, i => i.picked || i.used);
        Assert.Empty(GameManager.inventory.items);
        Assert.Empty(GameManager.inventory.newItems);
        Assert.Equal(LanguageManager.Instance.GetTextValue("Loc.Reset"), Speech);
        menu.Find("No").GetComponent<CloseResetMenu>().OnPointerClick(null);
        Assert.False(Shown("ResetMenu"));

        GameManager.VarManager.SetBool("MainDoorOpened", true);
        Go("MenuScene");   // no save: ResetGame resets on Awake
        Assert.False(GameManager.VarManager.GetBool("MainDoorOpened"));
    }

    [Fact]
    public void MusicAndSoundButtonsSwitchMusicAndSilenceEverySound()
    {
        Go("MenuScene", 4f);
        AudioSource music = PlayMusic.instance.GetComponent<AudioSource>();
        BGM_Button bgm = Object.FindObjectOfType<BGM_Button>();
        // Each BGM press flips the preference between Off and On, shows or hides the red bar, and
        // sets the volume to 0 or 1. One second is waited after each press.
        bgm.OnPointerUp(null);
        Engine.Wait(1f);
        Assert.Equal("Off", PlayerPrefs.GetString("BGM"));
        Assert.True(bgm.redbar.activeSelf);
        Assert.Equal(0f, music.volume);
        bgm.OnPointerUp(null);
        Engine.Wait(1f);
        Assert.Equal("On", PlayerPrefs.GetString("BGM"));
        Assert.False(bgm.redbar.activeSelf);
        Assert.True(music.isPlaying && music.volume == 1f && music.clip == GameScenes.menuMusic);

        SFX_Button sfx = Object.FindObjectOfType<SFX_Button>();
        // With SFX off, none of the pick, click, add or wind clips may appear in soundsPlayed,
        // even though the clicks still add Dagger and Pouch.
        sfx.OnPointerUp(null);
        Assert.Equal("Off", PlayerPrefs.GetString("SFX"));
        Assert.True(sfx.redbar.activeSelf);

        string[] clips = { "Pick", "Click", "Add", "Wind" };
        // Kitchen is filled with the common objects, a Pickable dagger, two sounding hotspots and
        // an AmbientSound whose clip does not play on awake.
        Engine.SetSceneContent("Kitchen", () =>
        {
            GameScenes.Common();
            Pickable pick = GameScenes.Add<Pickable>("Dagger", typeof(BoxCollider2D));
            pick.itemName = "Dagger";
            pick.clip = new AudioClip("Pick");
            pick.transform.position = new Vector3(3, 0, 0);
            Sounding<PlaySound>("Click", new Vector3(-3, 0, 0));
            Sounding<AddInv>("Add", new Vector3(0, 2, 0)).itemname = new[] { "Pouch" };
            AudioSource wind = GameScenes.Add<AudioSource>("Ambient", typeof(AmbientSound));
            wind.clip = new AudioClip("Wind");
            wind.playOnAwake = false;
        });
        Go("Kitchen");
        foreach (float x in new float[] { 3, -3 }) Engine.ClickWorld(new Vector3(x, 0, 0));
        Engine.ClickWorld(new Vector3(0, 2, 0));
        Assert.True(GameManager.inventory.Contains("Dagger") && GameManager.inventory.Contains("Pouch"));
        Assert.DoesNotContain(Engine.soundsPlayed, clips.Contains);

        PlayerPrefs.SetString("SFX", "On");   // as the button's other state writes it
        // With SFX on again, the ambient sound is started by hand and then the two hotspots are
        // clicked. The pick clip is not expected, because the dagger is already taken.
        Object.FindObjectOfType<AmbientSound>().PlayAmbient();
        Engine.ClickWorld(new Vector3(-3, 0, 0));
        Engine.ClickWorld(new Vector3(0, 2, 0));
        Assert.Equal(new[] { "Wind", "Click", "Add" }, Engine.soundsPlayed.Where(clips.Contains));
    }

    /// <summary>A hotspot whose interaction plays its AudioSource's clip.</summary>
    internal static T Sounding<T>(string clip, Vector3 at) where T : Interaction
    {
        // The hotspot and its clip share a name. playOnAwake is off, so the clip sounds only when
        // the interaction plays it. The interaction is returned so callers can set fields on it or
        // use it as an after-interaction.
        Hotspot hotspot = GameScenes.Add<Hotspot>(clip, typeof(AudioSource));
        hotspot.transform.position = at;
        AudioSource source = hotspot.GetComponent<AudioSource>();
        source.clip = new AudioClip(clip);
        source.playOnAwake = false;
        T interaction = hotspot.gameObject.AddComponent<T>();
        hotspot.interaction = interaction;
        return interaction;
    }
}
