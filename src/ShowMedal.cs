/*
 * Manages a medal socket. Interacting with an empty socket while the held item's icon is one of
 * the four medal sprites places that medal, removes it from the inventory and sets the matching
 * variables. Clicking a placed medal animates it out, returns it to the inventory and the selected
 * slot, and clears those variables. Update copies the held item's icon and name every frame, and
 * Interact relies on that copy. After each placement, CheckPuzzle reads four named variables and,
 * when all are true, sends Interact to j and disables the colliders on go1 to go4.
 */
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

    /// <summary>
    /// Saves the inspector scale so that hsEnable can shrink back to it after the grow animation in
    /// OnMouseUp.
    /// </summary>
    private void Start()
    {
        scale = transform.localScale;
    }

    /// <summary>
    /// Runs only while an item is held, so when slotItem becomes null, selectedItem keeps the last
    /// held item's name; Interact removes the item by that name.
    /// </summary>
    void Update () {
        if (GameManager.slotItem != null)
        {
            
            selectedItemSprite = GameManager.slotItem.icon;
            selectedItem = GameManager.slotItem.name;
           
        }
    }

    /// <summary>
    /// Only a filled socket reacts. The sprite's name is used as the item name, so each medal
    /// sprite must share its name with its inventory item.
    /// </summary>
    private void OnMouseUp()
    {
        if (GetComponent<SpriteRenderer>().sprite != null)
        {
            string medal = GetComponent<SpriteRenderer>().sprite.name;

            // The scale-up and fade take 0.5 s. hsEnable runs after 0.2 s to turn the hotspot back
            // on, clear the sprite, fade back in and scale back to the saved size.
            Invoke("hsEnable", .2f);
            transform.DOScale(transform.localScale * 1.75f, .5f);
            GetComponent<SpriteRenderer>().DOFade(0, .5f);

            // Only logs whether each inventory entry matches the medal; it changes nothing.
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

            // Adds the medal back as picked and not used. It then disables the socket's own
            // collider, which the next placement enables again.
            GameManager.inventory.AddItem(medal);
            GameManager.GetInvItem(medal).picked = true;
            GameManager.GetInvItem(medal).used = false;
            GetComponent<CircleCollider2D>().enabled = false;

            GetComponent<AudioSource>().clip = pick;
            // Sound is skipped only when the SFX preference is exactly "Off".
            if (PlayerPrefs.GetString("SFX") != "Off")
                GetComponent<AudioSource>().PlayOneShot(GetComponent<AudioSource>().clip, 1f);

            medalPlaced = false;
            GameManager.VarManager.SetBool(medalTrue, false);

            // the picked medal becomes the selected item again
            GameManager.slotItem = GameManager.GetInvItem(medal);
            SelectedSlotScript.instance.UpdateSlot(GameManager.GetInvItem(medal));
            SizeChange.Instance.UpateInventory();

            // Indexes 0 to 3 of sprites map to the sun, eagle, paw and fire done variables, as in
            // CheckSprite, but here they are set to false.
            if (GameManager.slotItem.icon == sprites[0])
            {
                GameManager.VarManager.SetBool("medalSunDone", false);
            }
            if (GameManager.slotItem.icon == sprites[1])
            {
                GameManager.VarManager.SetBool("medalEagleDone", false);
            }
            if (GameManager.slotItem.icon == sprites[2])
            {
                GameManager.VarManager.SetBool("medalPawDone", false);
            }
            if (GameManager.slotItem.icon == sprites[3])
            {
                GameManager.VarManager.SetBool("medalFireDone", false);
            }
        }
    }

    /// <summary>
    /// An empty socket reads GameManager.slotItem.icon before any null check, so an item must be
    /// held, and sprites must have at least four entries.
    /// </summary>
    override public void Interact()
    {
        if (GetComponent<SpriteRenderer>().sprite == null)
        {
            // Only one of the four medal sprites can be placed; any other held item is ignored.
            if (GameManager.slotItem.icon == sprites[0]|| GameManager.slotItem.icon == sprites[1] || GameManager.slotItem.icon == sprites[2] || GameManager.slotItem.icon == sprites[3])
            {
                
                CheckSprite();
                GetComponent<SpriteRenderer>().sprite = GameManager.slotItem.icon;
                GetComponent<SpriteRenderer>().sortingOrder = 200;
                medalPlaced = true;

                // Removes the item by the name that Update cached, not by reading slotItem again.
                spriteName = selectedItem;
                GameManager.inventory.RemoveItem(spriteName);

                GetComponent<CircleCollider2D>().enabled = true;
                hs.enabled = false; // Turn of the hotspot script

                print(selectedItem);


                // Scans the inventory again for entries named like the placed sprite; on a match
                // it removes that item by name and marks it used, and otherwise it only logs.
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

                // A medal whose sprite name equals medalName sets medalTrue; any other medal sets
                // medalTrueRaw.
                if (GetComponent<SpriteRenderer>().sprite.name == medalName)
                {
                    GameManager.VarManager.SetBool(medalTrue, true); // sets the state true if the medal is correct
                }
                else if(GetComponent<SpriteRenderer>().sprite.name != null)
                {
                    GameManager.VarManager.SetBool(medalTrueRaw, true); // sets the raw state true for any other medal
                }

                CheckPuzzle();
            }
        }
        else
        {
            // A filled socket places nothing and forwards the interaction to i by message.
            i.SendMessage("Interact"); //call ItpmIntract if the medal is placed in the socket.
        }
    }

    /// <summary>
    /// Runs 0.2 s after a pickup: it turns the hotspot back on, empties the socket so Interact
    /// treats it as empty again, and fades and scales back over the tweens started in OnMouseUp.
    /// </summary>
    void hsEnable()
    {
        hs.enabled = true;
        GetComponent<SpriteRenderer>().sprite = null;
        GetComponent<SpriteRenderer>().DOFade(1, 1);
        transform.DOScale(scale, .5f);
    }

    /// <summary>
    /// Runs only after a placement. When all four placed variables are true, it sends Interact to
    /// j, records AllMedalsPlaced and disables the circle colliders on go1 to go4, so no medal can
    /// be taken out.
    /// </summary>
    void CheckPuzzle()
    {
        if(GameManager.VarManager.GetBool("MedalSunPlaced") && GameManager.VarManager.GetBool("MedalDragonPlaced") && GameManager.VarManager.GetBool("MedalPawPlaced") && GameManager.VarManager.GetBool("MedalFirePlaced"))
        {
            j.SendMessage("Interact");
            GameManager.VarManager.SetBool("AllMedalsPlaced", true);
            go1.GetComponent<CircleCollider2D>().enabled = false;
            go2.GetComponent<CircleCollider2D>().enabled = false;
            go3.GetComponent<CircleCollider2D>().enabled = false;
            go4.GetComponent<CircleCollider2D>().enabled = false;
        }
    }

    /// <summary>
    /// Uses separate checks rather than else-if, so if sprites held duplicates, one placement could
    /// set more than one done variable.
    /// </summary>
    void CheckSprite()
    {
        if(GameManager.slotItem.icon == sprites[0])
        {
            GameManager.VarManager.SetBool("medalSunDone", true);
        }
        if (GameManager.slotItem.icon == sprites[1])
        {
            GameManager.VarManager.SetBool("medalEagleDone", true);
        }
        if (GameManager.slotItem.icon == sprites[2])
        {
            GameManager.VarManager.SetBool("medalPawDone", true);
        }
        if (GameManager.slotItem.icon == sprites[3])
        {
            GameManager.VarManager.SetBool("medalFireDone", true);
        }
    }
}
