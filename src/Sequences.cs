/*
 * Builds a sequence in which the target rises and rotates, then flattens. A 4-unit X move is
 * inserted at time 0 and lasts the 2 s built so far. The sequence loops four times as a yoyo.
 */
using UnityEngine;
using DG.Tweening;

public class Sequences : MonoBehaviour 
{

	public Transform target;

	void Start () 
	{
		Sequence mySequence = DOTween.Sequence ();

		mySequence.Append (target.DOMoveY (2, 1))
			.Join (target.DORotate (new Vector3 (0, 135, 0), 1))
				.Append (target.DOScaleY (0.2f, 1))
					.Insert (0, target.DOMoveX (4, mySequence.Duration ()).SetRelative ())
						.SetLoops (4, LoopType.Yoyo);
	}
}
