using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using DG.Tweening;

/// <summary>
/// The hub of the game, on the object tagged "GameManager" that GameInit builds once and keeps
/// across scenes. The variables, the item database and the coins are the assets loaded from
/// Resources as "References", so ResetGame and SaveSystem touch the same objects.
/// </summary>
public class GameManager : MonoBehaviour
{
    public static GameManager i;
    public static VariableManager VarManager;
    public static Inventory inventory;
    public static Item currentItem;
    public static Item slotItem;
    public static States state;
    public static HintText hintText;
    public static List<GameObject> menuObject = new List<GameObject>();

    static References references;

    public CoinsManager coinsManager;
    public SoundManager soundManager;
    public IconsDatabase iconsDatabase;

    /// <summary>
    /// The item database; SaveSystem.Load replaces it with the saved list.
    /// </summary>
    public static List<Item> dataInv
    {
        get { return references.inventoryManager.items; }
        set { references.inventoryManager.items = value; }
    }

    void Awake()
    {
        i = this;
        DontDestroyOnLoad(gameObject);
        references = Resources.Load<References>("References");
        VarManager = references.varManager;
        coinsManager = references.coinsManager;
        iconsDatabase = Resources.Load<IconsDatabase>("Icons Data");
        inventory = GetComponent<Inventory>();
        CopyInv(dataInv);
    }

    /// <summary>
    /// A held item is let go when the button is released, after the hotspots have seen it.
    /// </summary>
    void LateUpdate()
    {
        if (Input.GetMouseButtonUp(0) && currentItem != null)
        {
            currentItem = null;
            if (CursorUI.img != null) CursorUI.DisbleCursor();
        }
    }

    /// <summary>
    /// Gives the items their icons again; icons are not kept in the save file.
    /// </summary>
    public void CopyInv(List<Item> items)
    {
        foreach (Item item in items)
        {
            item.icon = iconsDatabase.AssignIcon(item);
        }
    }

    public void ReEnableHint()
    {
        HintSystem.hint = true;
        TurnOnHintUI button = FindObjectOfType<TurnOnHintUI>();
        if (button != null) button.GetComponent<UnityEngine.UI.Button>().interactable = true;
    }

    public static void SceneSwitch(string name)
    {
        SceneManager.LoadScene(name);
    }

    public static void SceneSwitch(int index)
    {
        SceneManager.LoadScene(index);
    }

    public static void SceneSwitch(Scenes scene)
    {
        SceneManager.LoadScene(scene.ToString());
    }

    public static string CurrentScene()
    {
        return SceneManager.GetActiveScene().name;
    }

    public static GameObject GetMenu(string name)
    {
        return menuObject.Find(m => m != null && m.name == name);
    }

    public static GameObject GetMenu(Menu menu)
    {
        return GetMenu(menu.ToString());
    }

    public static void TurnOnMenu(GameObject menu, float duration)
    {
        menu.GetComponent<Canvas>().enabled = true;
    }

    public static void TurnOnMenu(string name, float duration)
    {
        TurnOnMenu(GetMenu(name), duration);
    }

    public static void TurnOnMenu(Menu menu, float duration)
    {
        TurnOnMenu(GetMenu(menu), duration);
    }

    public static void TurnOffMenu(GameObject menu, float duration)
    {
        menu.GetComponent<Canvas>().enabled = false;
    }

    public static void TurnOffMenu(string name, float duration)
    {
        TurnOffMenu(GetMenu(name), duration);
    }

    public static void TurnOffMenu(Menu menu, float duration)
    {
        TurnOffMenu(GetMenu(menu), duration);
    }

    /// <summary>
    /// Shows the line in the "Speech" menu; it hides again after a tenth of a second per letter,
    /// two seconds at least. A new line always replaces the one showing.
    /// </summary>
    public static void PlaySpeech(string speech, bool replace = true)
    {
        GameObject menu = GetMenu("Speech");
        menu.GetComponentInChildren<UnityEngine.UI.Text>().text = speech;
        TurnOnMenu(menu, 0.25f);
        i.CancelInvoke("HideSpeech");
        i.Invoke("HideSpeech", Mathf.Max(2f, speech.Length / 10f));
    }

    void HideSpeech()
    {
        TurnOffMenu("Speech", 0.25f);
    }

    public static Item GetInvItem(string name)
    {
        return dataInv.Find(item => item.name == name);
    }

    public static Item GetInvItem(int id)
    {
        return dataInv.Find(item => item.ID == id);
    }

    public static void EnableSpriteWithTween(SpriteRenderer sr, float duration)
    {
        sr.enabled = true;
        sr.color = new Color(1, 1, 1, 0);
        sr.DOFade(1f, duration);
    }

    public static void DisableSpriteWithTween(SpriteRenderer sr, float duration)
    {
        sr.DOFade(0f, duration).OnComplete(() => sr.enabled = false);
    }

    /// <summary>
    /// Sets the story stage from the flags, the furthest one reached first, in the order the hint
    /// system follows.
    /// </summary>
    public static void SetStates()
    {
        if (VarManager.GetBool("TransitionScene2Done"))
            VarManager.state = GameState.Devilwood;
        else if (VarManager.GetBool("FinalDayaOpened"))
            VarManager.state = GameState.OlsenGame;
        else if (VarManager.GetBool("ScareCrowDone"))
            VarManager.state = GameState.ScareCrowDone_SpiderNotDone;
        else if (VarManager.GetBool("TrapdoorOpened"))
            VarManager.state = GameState.House_AttickOpened;
        else if (VarManager.GetBool("UpperRoomOpened"))
            VarManager.state = GameState.House_AtticLocked;
        else if (VarManager.GetBool("MainDoorOpened"))
            VarManager.state = GameState.House_UpperRoomLocked;
        else if (GetInvItem("CombinedOar").used)
            VarManager.state = GameState.MuteGate_NoScareCrow;
        else
            VarManager.state = GameState.BoatScene;
    }
}
