/*
 * Runs the final jewel puzzle: Awake clears the four jewel-placed flags, and Start turns on the
 * hotspot of each jewel already picked up. Each frame, Update sets AllJewelsPlacedOnPuzzle once
 * the three placed flags are true, and it unlocks the FinalPuzzleSlider once LenseUsedOnSymbols is
 * set. After that, Update lets the slider be dragged only while every child reports staying. It
 * uses the slider joint's current stop to choose which parents' jewels may be dragged. Last, it
 * calls CheckPuzzle, which finishes the puzzle once when all three done bools are true.
 */
using UnityEngine;

public class CheckJewelPosition : MonoBehaviour
{
    public GameObject slider;
    public GameObject[] Parents;
    public GameObject[] Childs;

    /// <summary>
    /// Start overwrites upperLimit, lowerLimit and midPos, so values set in the inspector for these
    /// three are lost.
    /// </summary>
    public float upperLimit;
    public float lowerLimit;
    public float jointLimtsUpper;
    public float jointLimitsLower;
    /// <summary>
    /// Middle stop of the slider, in joint translation units. Update treats a translation within
    /// 0.1 of it as resting at the middle.
    /// </summary>
    public float midPos;
    public Vector2 speed;

    /// <summary>
    /// CheckPuzzle completes only when all three are true. Nothing in this class sets them.
    /// </summary>
    public bool brownJewelDone;
    public bool purpleJewelDone;
    public bool pinkJewelDone;
    public Interaction k;

    public JointLimitState2D sj2d;

    public Sprite[] sprjewels;

    public Hotspot HSjewelPink;
    public Hotspot HSjewelPurple;
    public Hotspot HSjewelBrown;
    public CircleCollider2D jewel1;
    public CircleCollider2D jewel2;
    public CircleCollider2D jewel3;

    private void Awake()
    {
        // Every time this component wakes, the placed flags start false. Update's all-jewels check
        // therefore needs them set again after this point.
        GameManager.VarManager.SetBool("AllJewelsPlacedOnPuzzle", false);
        GameManager.VarManager.SetBool("PurpleJewelPlacedOnPuzzle", false);
        GameManager.VarManager.SetBool("PinkJewelPlacedOnPuzzle", false);
        GameManager.VarManager.SetBool("BrownJewelPlacedOnPuzzle", false);
    }

    void Start()
    {
        upperLimit = 0.605f;
        lowerLimit = -1.501118f;
        midPos = -0.451118f;

        
        // For each jewel the player has already picked up, its hotspot is turned on and the item
        // is removed from the inventory and then added back, in that order.
        if (GameManager.GetInvItem("PinkJewel").picked)
        {
            HSjewelPink.TurnOn();
            GameManager.inventory.RemoveItem("PinkJewel");
            GameManager.inventory.AddItem("PinkJewel");
        }

        if (GameManager.GetInvItem("PurpleJewel").picked)
        {
            HSjewelPurple.TurnOn();
            GameManager.inventory.RemoveItem("PurpleJewel");
            GameManager.inventory.AddItem("PurpleJewel");
        }
        if (GameManager.GetInvItem("BrownJewel").picked)
        {
            HSjewelBrown.TurnOn();
            GameManager.inventory.RemoveItem("BrownJewel");
            GameManager.inventory.AddItem("BrownJewel");
        }
    }

    void Update()
    {
        // All three placed flags must be true. While they are, the combined flag is written and
        // the three jewel colliders are enabled again on every frame.
        if(GameManager.VarManager.GetBool("PinkJewelPlacedOnPuzzle") &&
              GameManager.VarManager.GetBool("BrownJewelPlacedOnPuzzle") &&
              GameManager.VarManager.GetBool("PurpleJewelPlacedOnPuzzle") )
        {
            GameManager.VarManager.SetBool("AllJewelsPlacedOnPuzzle", true);
            jewel1.enabled = true;
            jewel2.enabled = true;
            jewel3.enabled = true;

        }
        if (GameManager.VarManager.GetBool("LenseUsedOnSymbols"))
        {
            // An object tagged FinalPuzzleSlider must exist while the lens flag is set, or this
            // lookup has nothing to call GetComponent on. It is looked up twice per frame.
            GameObject.FindGameObjectWithTag("FinalPuzzleSlider").GetComponent<SimpleDrag>().enabled = true;
            GameObject.FindGameObjectWithTag("FinalPuzzleSlider").GetComponent<BoxCollider2D>().enabled = true;
        }
        // The drag locks below and CheckPuzzle all wait until AllJewelsPlacedOnPuzzle is true.
        if (!GameManager.VarManager.GetBool("AllJewelsPlacedOnPuzzle"))
            return;

        // Childs needs at least three entries, each with a CheckJewelPos. One child not staying is
        // enough to turn off slider drag.
        if (Childs[0].GetComponent<CheckJewelPos>().staying && Childs[1].GetComponent<CheckJewelPos>().staying && Childs[2].GetComponent<CheckJewelPos>().staying)
        {
            slider.transform.GetComponent<SimpleDrag>().enabled = true;
        }
        else
        {
            slider.transform.GetComponent<SimpleDrag>().enabled = false ;
        }

        // Between the limits and more than 0.1 off midPos, every jewel under any parent is locked,
        // so jewels only move while the slider rests at a stop.
        if (slider.GetComponent<Rigidbody2D>().GetComponent<SliderJoint2D>().limitState != JointLimitState2D.LowerLimit
            && slider.GetComponent<Rigidbody2D>().GetComponent<SliderJoint2D>().limitState != JointLimitState2D.UpperLimit
            && Mathf.Abs(slider.GetComponent<Rigidbody2D>().GetComponent<SliderJoint2D>().jointTranslation - midPos) > .1f)
        {
            // IsChildOf is true for a child under a parent at any depth. A child under no listed
            // parent keeps its current drag state in every branch.
            foreach (GameObject g in Childs)
            {
                foreach (GameObject gP in Parents)
                {
                    if (g.transform.IsChildOf(gP.transform))
                    {
                        g.transform.GetComponent<SimpleDrag>().enabled = false ;
                    }
                }
            }
        }
        else if (slider.GetComponent<Rigidbody2D>().GetComponent<SliderJoint2D>().limitState == JointLimitState2D.LowerLimit)
        {
            // At the lower stop, jewels under p1 or p2 are locked and jewels under any other
            // listed parent can be dragged. If a child sits under two listed parents, the last one
            // in Parents decides.
            foreach (GameObject g in Childs)
            {
                foreach (GameObject gP in Parents)
                {
                    if (g.transform.IsChildOf(gP.transform))
                    {
                        if (gP.transform.name == "p1" || gP.transform.name == "p2")
                        {
                            g.transform.GetComponent<SimpleDrag>().enabled = false;
                        }
                        else
                        {
                            g.transform.GetComponent<SimpleDrag>().enabled = true;
                        }
                    }
                }
            }
        }
        else if (slider.GetComponent<Rigidbody2D>().GetComponent<SliderJoint2D>().limitState == JointLimitState2D.UpperLimit)
        {
            // At the upper stop, jewels under p4 or p5 are locked and the rest are free.
            foreach (GameObject g in Childs)
            {
                foreach (GameObject gP in Parents)
                {
                    if (g.transform.IsChildOf(gP.transform))
                    {
                        if (gP.transform.name == "p4" || gP.transform.name == "p5")
                        {
                            g.transform.GetComponent<SimpleDrag>().enabled = false;
                        }                       
                        else
                        {
                            g.transform.GetComponent<SimpleDrag>().enabled = true;
                        }
                    }
                }
            }
        }
        else if(Mathf.Abs(slider.GetComponent<Rigidbody2D>().GetComponent<SliderJoint2D>().jointTranslation - midPos) <= .1f)
        {
            // At the middle stop, jewels under p1 or p5 are locked. Example: with a translation of
            // -0.40, |-0.40 - (-0.451118)| ≈ 0.051, which is at most 0.1, so this branch runs.
            print(slider.GetComponent<Rigidbody2D>().GetComponent<SliderJoint2D>().jointTranslation);
            foreach (GameObject g in Childs)
            {
                foreach (GameObject gP in Parents)
                {
                    if (g.transform.IsChildOf(gP.transform))
                    {
                        if (gP.transform.name == "p1" || gP.transform.name == "p5")
                        {
                            g.transform.GetComponent<SimpleDrag>().enabled = false;
                        }
                        else
                        {
                            g.transform.GetComponent<SimpleDrag>().enabled = true;
                        }
                    }
                }
            }
        }
        // The puzzle check runs only after this frame's drag locks have been applied.
        CheckPuzzle();
    }



    void CheckPuzzle()
    {
        // FinalPuzzleDone makes completion one-shot: the sound and k.Interact happen once.
        if (GameManager.VarManager.GetBool("FinalPuzzleDone"))
            return;

            if (brownJewelDone && pinkJewelDone && purpleJewelDone)
            {
                GameManager.VarManager.SetBool("FinalPuzzleDone",true);
                // PlayerPrefs returns an empty string for an unset key, so sound plays unless SFX
                // is exactly "Off".
                if (PlayerPrefs.GetString("SFX") != "Off")
                {
                    GetComponent<AudioSource>().PlayOneShot(GetComponent<AudioSource>().clip, 1f);
                }
                k.Interact();
            }
        
    }

}
