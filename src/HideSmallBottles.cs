/*
 * Hides the small bottle sprite for each powder already picked. The four checks are independent,
 * so any mix of bottles may be hidden, and bottles for unpicked powders stay visible.
 */
using UnityEngine;

public class HideSmallBottles : Interaction {

	public SpriteRenderer greenBottleS;
	public SpriteRenderer redBottleS;
	public SpriteRenderer whiteBottleS;
	public SpriteRenderer blueBottleS;

	public override void Interact()
	{
		if (GameManager.GetInvItem("GreenPowder").picked)
		{
			greenBottleS.enabled = false;
		}
		if (GameManager.GetInvItem("RedPowder").picked)
		{
			redBottleS.enabled = false;
		}
		if (GameManager.GetInvItem("WhitePowder").picked)
		{
			whiteBottleS.enabled = false;
		}
		if (GameManager.GetInvItem("BluePowder").picked)
		{
			blueBottleS.enabled = false;
		}
	}
}
