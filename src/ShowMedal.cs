using UnityEngine;
using DG.Tweening;
using UnityEngine.SceneManagement;

public class ShowMedal : Interaction {

    public Sprite selectedItemSprite;

    public Sprite[] sprites;

    public string selectedItem;

    public string spriteName;

    public string medalName;

    public string medalTrue;

    public string medalTrueRaw;

    public string medalRawName;

    public bool medalPlaced;

    public Interaction i;

    public Interaction j;

    public Hotspot hs;

    public GameObject go1;

    public GameObject go2;

    public GameObject go3;

    public GameObject go4;

    public Vector3 scale;

    public AudioClip pick;
    public AudioClip place;

    private void Start()
    {
        scale = transform.localScale;
    }

    void Update () {
        if (GameManager.slotItem != null)
        {
            
            selectedItemSprite = GameManager.slotItem.icon;
            selectedItem = GameManager.slotItem.name;
           
        }
    }

    private void OnMouseUp()
    {
        if (GetComponent<SpriteRenderer>().sprite != null)
        {
            string medal = GetComponent<SpriteRenderer>().sprite.name;

            Invoke("hsEnable", .2f);
            transform.DOScale(transform.localScale * 1.75f, .5f);
            GetComponent<SpriteRenderer>().DOFade(0, .5f);

            for (int k = 0; k < GameManager.inventory.items.Count; k++)
            {
                if (GameManager.inventory.items[k].name == medal)
                {
                    print("medal is already in inv....");
                }
                else
                {
                    print("medal is not in inv...");
                }
            }

            GameManager.GetInvItem(medal).picked = true;
            GameManager.GetInvItem(medal).used = false;
            GetComponent<CircleCollider2D>().enabled = false;

            GetComponent<AudioSource>().clip = pick;
            if (PlayerPrefs.GetString("SFX") != "Off")
                GetComponent<AudioSource>().PlayOneShot(GetComponent<AudioSource>().clip, 1f);

            medalPlaced = false;
            GameManager.VariableManager.SetBool(false, medalTrue);

            // the picked medal becomes the selected item again
            GameManager.slotItem = GameManager.GetInvItem(medal);
            SelectedSlotScript.instance.UpdateSlot(GameManager.GetInvItem(medal));
            GameManager.GetMenu("Inventory").transform.GetChild(0).GetComponent<InvSlots>().UpdateInventory();

            if (GameManager.slotItem.icon == sprites[0])
            {
                GameManager.VariableManager.SetBool(false, "medalSunDone");
            }
            if (GameManager.slotItem.icon == sprites[1])
            {
                GameManager.VariableManager.SetBool(false, "medalEagleDone");
            }
            if (GameManager.slotItem.icon == sprites[2])
            {
                GameManager.VariableManager.SetBool(false, "medalPawDone");
            }
            if (GameManager.slotItem.icon == sprites[3])
            {
                GameManager.VariableManager.SetBool(false, "medalFireDone");
            }
        }
    }

    override public void Interact()
    {
        if (GetComponent<SpriteRenderer>().sprite == null)
        {
            if (GameManager.slotItem.icon == sprites[0]|| GameManager.slotItem.icon == sprites[1] || GameManager.slotItem.icon == sprites[2] || GameManager.slotItem.icon == sprites[3])
            {
                
                CheckSprite();
                GetComponent<SpriteRenderer>().sprite = GameManager.slotItem.icon;
                GetComponent<SpriteRenderer>().sortingOrder = 200;
                medalPlaced = true;

                spriteName = selectedItem;
                GameManager.inventory.RemoveItem(spriteName);

                GetComponent<CircleCollider2D>().enabled = true;
                hs.enabled = false; // Turn of the hotspot script

                print(selectedItem);


                for (int j = 0; j < GameManager.inventory.items.Count; j++)
                {
                    if (GameManager.inventory.items[j].name == GetComponent<SpriteRenderer>().sprite.name)
                    {
                        GameManager.inventory.RemoveItem(GetComponent<SpriteRenderer>().sprite.name);
                        print("medal is already in inv....");
                        print(GetComponent<SpriteRenderer>().sprite.name);
                        GameManager.GetInvItem(GetComponent<SpriteRenderer>().sprite.name).used = true;
                    }
                    else
                    {
                        print("medal is not in inv start ...");
                    }

                }

                GetComponent<AudioSource>().clip = place;
                if (PlayerPrefs.GetString("SFX") != "Off")
                GetComponent<AudioSource>().PlayOneShot(GetComponent<AudioSource>().clip, 1f);

                if (GetComponent<SpriteRenderer>().sprite.name == medalName)
                {
                    GameManager.VariableManager.SetBool(true, medalTrue); // sets the state true if the medal is correct
                }
                else if(GetComponent<SpriteRenderer>().sprite.name != null)
                {
                    GameManager.VariableManager.SetBool(true, medalTrueRaw); // sets the raw state true for any other medal
                }

                CheckPuzzle();
            }
        }
        else
        {
            i.SendMessage("Interact"); //call ItpmIntract if the medal is placed in the socket.
        }
    }

    void hsEnable()
    {
        hs.enabled = true;
        GetComponent<SpriteRenderer>().sprite = null;
        GetComponent<SpriteRenderer>().DOFade(1, 1);
        transform.DOScale(scale, .5f);
    }

    void CheckPuzzle()
    {
        if(GameManager.VariableManager.GetBool("MedalSunPlaced") && GameManager.VariableManager.GetBool("MedalDragonPlaced") && GameManager.VariableManager.GetBool("MedalPawPlaced") && GameManager.VariableManager.GetBool("MedalFirePlaced"))
        {
            j.SendMessage("Interact");
            GameManager.VariableManager.SetBool(true, "AllMedalsPlaced");
            go1.GetComponent<CircleCollider2D>().enabled = false;
            go2.GetComponent<CircleCollider2D>().enabled = false;
            go3.GetComponent<CircleCollider2D>().enabled = false;
            go4.GetComponent<CircleCollider2D>().enabled = false;
        }
    }

    void CheckSprite()
    {
        if(GameManager.slotItem.icon == sprites[0])
        {
            GameManager.VariableManager.SetBool(true, "medalSunDone");
        }
        if (GameManager.slotItem.icon == sprites[1])
        {
            GameManager.VariableManager.SetBool(true, "medalEagleDone");
        }
        if (GameManager.slotItem.icon == sprites[2])
        {
            GameManager.VariableManager.SetBool(true, "medalPawDone");
        }
        if (GameManager.slotItem.icon == sprites[3])
        {
            GameManager.VariableManager.SetBool(true, "medalFireDone");
        }
    }
}
