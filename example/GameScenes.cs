using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The engine's part of the game: the build list of scene names, and the objects that the scenes
/// and prefabs hold, with the values the Inspector sets. Every scene holds the GameInit object and
/// the main camera; the splash and the menu scene hold their own scripts too.
/// </summary>
public static class GameScenes
{
    public static readonly string[] BuildList =
    {
        "Splash", "MenuScene", "HowToPlay", "BoatSceneDialogues", "BoatScene", "MuteGateSceneDialogues",
        "MainScene", "MainHall", "Kitchen", "MedallianPuzzle", "Bedroom", "FirstFloor", "HallWay", "Store",
        "Attic", "ChestPuzzle", "DialPuzzleDrawer", "JungleTransition", "OlsonBedroomSceneDialogues",
        "OlsonFirstfloor", "OlsonEdge", "OlsonStore", "TerreceChestPuzzle", "JungleTransition2", "Jungle",
        "JungleWay", "WizardHouseSceneDialogues", "WizardhouseExterior", "WizardHouseInterior", "WizardLab",
        "MaxHouse", "MaxHouseInt", "MailboxPuzzle", "Dungeon", "DungeonInterior"
    };

    public static readonly AudioClip menuMusic = new AudioClip { name = "MenuMusic" };
    public static readonly AudioClip gameMusic = new AudioClip { name = "GameMusic" };

    /// <summary>
    /// Sets the build list; the splash and the menu get their own content, every other scene is a
    /// room holding GameInit, the camera and SaveGame.
    /// </summary>
    public static void Register()
    {
        Engine.SetBuildScenes(BuildList);
        foreach (string name in BuildList)
        {
            Engine.SetSceneContent(name, Room);
        }
        Engine.SetSceneContent("Splash", Splash);
        Engine.SetSceneContent("MenuScene", MenuScene);
    }

    /// <summary>
    /// A room: GameInit, the camera, and SaveGame, which saves on entering.
    /// </summary>
    public static void Room()
    {
        Common();
        Add<SaveGame>("SaveGame");
    }

    /// <summary>
    /// The main camera and the GameInit object with its prefabs: the GameManager, the sound
    /// manager, the music and the menus of the UIManager.
    /// </summary>
    public static GameInit Common()
    {
        GameObject camera = new GameObject("Main Camera");
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
        camera.AddComponent<MainCamera>();
        camera.transform.position = new Vector3(0, 0, -10);

        GameInit init = Add<GameInit>("GameInit");
        init.gameManager = Engine.CreatePrefab("GameManager");
        init.gameManager.tag = "GameManager";
        init.gameManager.AddComponent<GameManager>();
        init.gameManager.AddComponent<Inventory>();
        init.soundManager = Engine.CreatePrefab("SoundManager");
        init.soundManager.AddComponent<SoundManager>();
        init.soundManager.AddComponent<AudioSource>().playOnAwake = false;
        init.bgmManager = Engine.CreatePrefab("BGM");
        init.bgmManager.AddComponent<PlayMusic>().audioclip = gameMusic;
        init.bgmManager.GetComponent<AudioSource>().playOnAwake = false;
        init.uiManager = ScriptableObject.CreateInstance<UIManager>();
        init.uiManager.cursor = Engine.CreatePrefab("Cursor");
        init.uiManager.cursor.AddComponent<CursorUI>();
        Child(init.uiManager.cursor, "Icon", typeof(Image));

        GameObject menu = Menu(init.uiManager, "HintUI", false);
        Child(menu, "HintText", typeof(Text), typeof(HintText));
        Child(menu, "Close", typeof(Image), typeof(CloseHintUI));
        Child(Menu(init.uiManager, "Speech", false), "SpeechText", typeof(Text));
        Child(Menu(init.uiManager, "InvButton", true), "SelectedSlot", typeof(Image), typeof(SelectedSlotScript));

        menu = Menu(init.uiManager, "Inventory", true);
        GameObject scroll = Child(menu, "Scroll", typeof(ScrollRect));
        GameObject strip = Child(Child(scroll, "Viewport", typeof(RectTransform)), "Content", typeof(RectTransform), typeof(SizeChange));
        for (int i = 0; i < 12; i++) Child(strip, "Slot", typeof(Image), typeof(testSlot));
        GameObject handle = Child(menu, "Handle", typeof(Image), typeof(ShowHide));
        Child(handle, "Icon", typeof(Image));
        Child(handle, "Arrow", typeof(Image));

        menu = Menu(init.uiManager, "HUD", true);
        Child(menu, "Score", typeof(Text), typeof(HUD));
        Child(menu, "Share", typeof(Image), typeof(ShareButton));

        menu = Menu(init.uiManager, "HelpButton", true);
        Child(menu, "Hint", typeof(Button), typeof(TurnOnHintUI));
        GameObject marker = Engine.CreatePrefab("Marker");
        marker.AddComponent<SpriteRenderer>();
        Child(menu, "ShowHotspots", typeof(Image), typeof(Hotspotdetector)).GetComponent<Hotspotdetector>().indSprite = marker;

        menu = Menu(init.uiManager, "Conversation", false);
        GameObject panel = Child(menu, "Panel", typeof(RectTransform));
        Child(Child(panel, "TextBox", typeof(RectTransform)), "Text", typeof(Text), typeof(ConversationText));
        Child(Child(panel, "Speaker", typeof(Image), typeof(SpeakerIcon)), "Name", typeof(Text));

        menu = Menu(init.uiManager, "ResetMenu", false);
        Child(menu, "Yes", typeof(Button), typeof(DeleteSaveGames), typeof(ResetGame));
        Child(menu, "No", typeof(Button), typeof(CloseResetMenu));
        Child(Menu(init.uiManager, "Achivements", false), "Text", typeof(Text));
        return init;
    }

    /// <summary>
    /// The splash: the logo zooms in, then the game goes on to the menu scene.
    /// </summary>
    public static void Splash()
    {
        Common();
        GameCamera zoom = Add<GameCamera>("ZoomCam", typeof(Camera));
        zoom.GetComponent<Camera>().orthographicSize = 3;
        SplashStart splash = Add<SplashStart>("Splash");
        splash.zoomCam = zoom;
        splash.wm_logo = Add<SpriteRenderer>("Logo");
        splash.glow = Add<SpriteRenderer>("Glow");
        splash.fan = Add<SpriteRenderer>("Fan");
    }

    /// <summary>
    /// The menu: the title drops in, then the Play hotspot (LoadGame) turns on; the music and sound
    /// buttons and the reset button sit in the corner.
    /// </summary>
    public static void MenuScene()
    {
        Common();
        Add<SceneStart>("SceneStart").menuMusic = menuMusic;
        Add<menuStart>("menuStart");

        MenuCinematic cinematic = Add<MenuCinematic>("MenuCinematic");
        cinematic.title = new GameObject("Title").transform;
        cinematic.title_sr = cinematic.title.gameObject.AddComponent<SpriteRenderer>();
        cinematic.target = new GameObject("TitleTarget").transform;
        cinematic.target.position = new Vector3(0, 3, 0);
        cinematic.menuGroup = new GameObject("MenuGroup").transform;
        cinematic.menuGroup.position = new Vector3(0, -10, 0);
        cinematic.menuTarget = new GameObject("MenuTarget").transform;
        cinematic.targetCam = Add<GameCamera>("TargetCam", typeof(Camera));
        cinematic.menuCam = Add<GameCamera>("MenuCam", typeof(Camera));
        cinematic.currentCam = cinematic.menuCam;
        cinematic.splashCamZoom = cinematic.targetCam;
        cinematic.play = MenuHotspot(cinematic.menuGroup, "Play", new Vector3(0, 0, 0));
        cinematic.play.interaction = cinematic.play.gameObject.AddComponent<LoadGame>();
        cinematic.play.GetComponent<LoadGame>().bgmScene = gameMusic;
        cinematic.exit = MenuHotspot(cinematic.menuGroup, "Exit", new Vector3(0, -2, 0));

        BGM_Button music = Add<BGM_Button>("MusicButton", typeof(Image));
        music.clip = menuMusic;
        music.redbar = Child(music.gameObject, "RedBar", typeof(Image));
        music.redbar.SetActive(false);
        SFX_Button sound = Add<SFX_Button>("SoundButton", typeof(Image));
        sound.redbar = Child(sound.gameObject, "RedBar", typeof(Image));
        sound.redbar.SetActive(false);
        Add<TurnOnResetMenu>("ResetButton", typeof(Image));
    }

    static Hotspot MenuHotspot(Transform group, string name, Vector3 offset)
    {
        Hotspot hotspot = Add<Hotspot>(name, typeof(SpriteRenderer));
        hotspot.tag = "Hotspot";
        hotspot.transform.SetParent(group);
        hotspot.transform.localPosition = offset;
        hotspot.GetComponent<BoxCollider2D>().size = new Vector2(3, 1);
        hotspot.TurnOff();
        return hotspot;
    }

    /// <summary>
    /// A menu prefab of the UIManager: a Canvas named name.
    /// </summary>
    static GameObject Menu(UIManager ui, string name, bool enableOnStart)
    {
        GameObject menu = Engine.CreatePrefab(name);
        ui.gUI.Add(new UIMenu { name = name, canvas = menu.AddComponent<Canvas>(), enableOnStart = enableOnStart });
        return menu;
    }

    public static GameObject Child(GameObject parent, string name, params Type[] components)
    {
        GameObject child = new GameObject(name);
        child.transform.SetParent(parent.transform);
        foreach (Type type in components) child.AddComponent(type);
        return child;
    }

    public static T Add<T>(string name, params Type[] components) where T : Component
    {
        GameObject go = new GameObject(name);
        foreach (Type type in components) go.AddComponent(type);
        return go.GetComponent<T>() ?? go.AddComponent<T>();
    }
}
