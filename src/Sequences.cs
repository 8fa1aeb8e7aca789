/*
 * Plays one DOTween sequence on target: rise and turn together, then squash, with a sideways move
 * running throughout.
 */
using DG.Tweening;
using UnityEngine;

public class Sequences : MonoBehaviour
{
    public Transform target;

    // Start is called before the first frame update
    private void Start()
    {
        Sequence sequence = DOTween.Sequence();

        sequence.Append(target.DOMoveY(2, 1))
            .Join(target.DORotate(new Vector3(0, 135, 0), 1))
            .Append(target.DOScaleY(0.2f, 1));

        // Duration() is 2 here, from the two appended one-second steps, so the X move spans
        // everything.
        sequence.Insert(0, target.DOMoveX(4, sequence.Duration()).SetRelative())
            .SetLoops(4, LoopType.Yoyo);
    }
}
