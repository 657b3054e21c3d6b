/*
 * Makes a collectible coin that hides itself once tapped or clicked, adds one to the saved
 * "CollectedCoins" count and shows that count in the "Achivements" menu. Coins already marked
 * picked in the coins manager remove themselves at start. LateUpdate detects the hit and schedules
 * the menu to close after 6 seconds. Update closes the menu early on any left-button release.
 */
using UnityEngine;
using UnityEngine.UI;
using SmartLocalization;
using UnityEngine.EventSystems;

public class Achivements_coin : MonoBehaviour
{
    public AudioClip clip;
    float timer;
    bool timerStart;
    public int index;
    int collectedCoin;
    // Use this for initialization
    void Start()
    {

        // The coin's slot in the manager's list is chosen by index, so this field must match the
        // entry this object stands for.
        if (GameManager.i.coinsManager.coins[index].picked)
        {
            Destroy(gameObject);
        }
    }

    // Update is called once per frame
    void Update()
    {

        // Update runs before LateUpdate in a frame, so the release that collects a coin first
        // closes the menu here and then LateUpdate reopens it. A later release anywhere closes it
        // and cancels the pending 6-second TurnOffMenu.
        if (Input.GetMouseButtonUp(0))
        {
            TurnOffMenu();
            CancelInvoke();
            timerStart = false;
            timer = 0;
        }
    }

    private void LateUpdate()
    {
        if (onMouseUp() || OnTouchDown())
        {

            collectedCoin = GameManager.VarManager.GetInt("CollectedCoins");
            collectedCoin++;
            GameManager.TurnOnMenu("Achivements", 0.25f);

            // With a stored count of 0 the new count 1 uses the "Achivment1" text; a stored 4
            // becomes 5 and uses "AchivmentPlus".
            if (collectedCoin < 2)
            {
                GameManager.GetMenu("Achivements").GetComponentInChildren<Text>().text = collectedCoin + LanguageManager.Instance.GetTextValue("Achivment1");
            }
            else
            {
                GameManager.GetMenu("Achivements").GetComponentInChildren<Text>().text = collectedCoin + LanguageManager.Instance.GetTextValue("AchivmentPlus");
            }

            GameManager.VarManager.SetInt("CollectedCoins", collectedCoin);
            Invoke("TurnOffMenu", 6);
            // Hiding the coin instead of destroying it keeps this component alive for the
            // scheduled Invoke, and the disabled collider stops raycasts from hitting it again.
            GetComponent<BoxCollider2D>().enabled = false;
            GetComponent<SpriteRenderer>().enabled = false;
            GameManager.i.coinsManager.coins[index].picked = true;

            GameManager.VarManager.SetInt("CollectedCoins", collectedCoin);
            HUD.Instance.UpdateScore(collectedCoin);
            GA_Start.Instance.CollectedCoinsLog();
            SoundManager.Instance.PlaySound(clip, false);
        }
    }

    void TurnOffMenu()
    {
        GameManager.TurnOffMenu("Achivements", 0.25f);
    }


    /// <summary>
    /// Returns true only when the first touch ends over this object's collider, and returns false
    /// when that touch is over a UI element.
    /// </summary>
    public bool OnTouchDown()
    {
        if (Input.touchCount > 0)
        {
            if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId))
            {
                return false;
            }
        }
        if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended)
        {
            // A raycast with a zero direction acts as a point test at the touch's world position.
            if (Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position), Vector2.zero).collider == GetComponent<Collider2D>())
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// The mouse counterpart of OnTouchDown: a left-button release over this collider counts, but
    /// not one made over UI.
    /// </summary>
    public bool onMouseUp()
    {
        if (EventSystem.current.IsPointerOverGameObject())
        {
            return false;
        }

        if (Input.GetMouseButtonUp(0))
        {
            if (Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero).collider == GetComponent<Collider2D>())
            {
                return true;
            }
        }
        return false;
    }
}
