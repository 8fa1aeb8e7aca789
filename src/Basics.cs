/*
 * Initializes DOTween and sets two cubes moving back and forth forever by the same offset, one
 * tween per cube.
 */
using DG.Tweening;
using UnityEngine;

public class Basics : MonoBehaviour
{
    public Transform cubeA;
    public Transform cubeB;

    // Start is called before the first frame update
    private void Start()
    {
        DOTween.Init(false, true, LogBehaviour.ErrorsOnly);
        // SetRelative turns the target into an offset from the start; -1 loops forever, and Yoyo
        // plays each loop in reverse.
        cubeA.DOMove(new Vector3(-2, 2, 0), 1).SetRelative().SetLoops(-1, LoopType.Yoyo);
        DOTween.To(() => cubeB.position, x => cubeB.position = x, new Vector3(-2, 2, 0), 1).SetRelative()
            .SetLoops(-1, LoopType.Yoyo);
    }
}
