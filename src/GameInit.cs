/*
 * Sets up each scene's shared managers and UI. Awake creates a GameManager only if none is tagged
 * yet, clones the sound and BGM managers, then builds the menu canvases. Start fades in from
 * black, links the hint text and sets states. Escape saves and returns to scene 0 from later
 * scenes, or otherwise logs a quit event and exits.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

public class GameInit : MonoBehaviour {

    public GameObject gameManager;
    public GameObject soundManager;
    public GameObject bgmManager;
    [HideInInspector]
    public List<GameObject> _menu;
    public UIManager uiManager;

    void Awake () {
	
		//Init manager
		if (GameObject.FindGameObjectWithTag ("GameManager") == null) {
			GameObject inst = Instantiate(gameManager);
			// Naming the clone after its tag drops the "(Clone)" suffix that Instantiate adds.
			inst.name = inst.tag;
		}

		//init soundManager
		GameObject sound = Instantiate(soundManager);
		sound.name = "SoundManager";
		// The live GameManager gets the kept SoundManager (a later copy destroys itself).
		GameManager.i.soundManager = SoundManager.Instance;
        
        GameObject bgm = Instantiate(bgmManager);
        bgm.name = "BGM Manager";
		
		//Init UI
		InitMenu ();
	}
	
	// Use this for initialization
	void Start () {
        CameraFade.StartAlphaFade(Color.black, true, 0.5f);
        if (GameManager.GetMenu("HintUI") != null)
        {
            GameManager.hintText = GameManager.GetMenu("HintUI").GetComponentInChildren<HintText>();
        }
        else
        {
            Debug.LogWarning("No Menu Found of Name HintUI");
        }
        GameManager.SetStates();
    }

	private void InitMenu(){
		Instantiate(uiManager.cursor);
		for(int i =0; i < uiManager.gUI.Count; i++){
			GameObject obj =Instantiate(uiManager.gUI[i].canvas.gameObject);
			obj.name = uiManager.gUI[i].name;
			_menu.Add(obj);
			// Reassigned on every pass, but it is always the same _menu list, so it ends up
			// holding every canvas.
			GameManager.menuObject = _menu;
			if(!uiManager.gUI[i].enableOnStart){obj.GetComponent<Canvas>().enabled = false;}
		}

        // Runs after the loop, so it sees the Speech canvas created there.
        GameManager.GetMenu("Speech").GetComponent<Canvas>().enabled = false;
        
        Application.targetFrameRate = 40;
    
        GameManager.inventory.items = GameManager.i.GetComponent<Inventory>().items;
	}
	
	// Update is called once per frame
	void Update () {
        // GetKeyDown is true only on the frame the key goes down.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Build indexes 0 and 1 quit the game; later scenes go back to scene 0 only if Save
            // returns true.
            if (SceneManager.GetActiveScene().buildIndex > 1)
            {
                if(SaveSystem.Save())
                    GameManager.SceneSwitch(0);
            }
            else
            {
				GA_Start.Instance.CustomEventLog ("Quit", "Quit Game", 0);
                Application.Quit();
            }
		}

	}
}
