/*
 * Gives an object a randomized bobbing path in local space: y and z follow sine waves of its world
 * x and z, while x drifts by a fixed step and wraps to the upper bound once it passes the lower
 * one. The path is recalculated only on frames where the world position changed since the previous
 * frame, so the motion is driven by the parent's movement rather than by elapsed time.
 */
using UnityEngine;
using H.Games.JetpackJump.Gameconfig;
using CalsaLio.API;
using H.Games.JetpackJump.Game;

namespace H.Games.JetpackJump.Common
{
    public class MoveOnSin : MonoBehaviour
    {

        [SerializeField] Vector3 randVector = new Vector3(.2f, 0.5f, 1.5f);
        [SerializeField] Vector2 minMaxPositionX = new Vector2(-6, 30);
        [SerializeField] bool getConfig = true;
        [SerializeField] bool stopMoveOnPause = true;

        float multiplier = .2f;
        float currentSinPosition;
        Vector3 startPosition;
        Vector3 currentPosition;
        Vector3 lastPosition;

        Transform trans;

        void Start()
        {
            // Both Range calls read the serialized values before the new vector replaces them: y
            // becomes a phase in [y, z], such as [0.5, 1.5], and z a phase between 0.1 and 1.
            randVector = new Vector3(randVector.x, Random.Range(randVector.y, randVector.z), Random.Range(0.1f, 1.0f));
            startPosition = transform.localPosition + randVector;
            currentPosition = transform.localPosition + randVector;
            // The multiplier always comes from config; getConfig governs only the x bounds.
            multiplier = HApi.Utils.GetConfig<JetpackJumpCustomConfig>().moveOnSinMultiply;

            if (getConfig)
                minMaxPositionX = HApi.Utils.GetConfig<JetpackJumpCustomConfig>().minMaxPositionX;

            trans = transform;
            lastPosition = trans.position;

            CalculatePosition();
        }

        void Update()
        {
            if (!GameController.IsGamePaused() || !stopMoveOnPause)
            {
                if (lastPosition.ToString("F2") != trans.position.ToString("F2"))
                {
                    CalculatePosition();
                }
            }


            lastPosition = trans.position;
        }

        void CalculatePosition()
        {
            // The sine amplitude is 1, so y swings within ±1 of its starting height.
            currentPosition.y = startPosition.y + Mathf.Sin((transform.position.x * multiplier) + randVector.y);
            currentPosition.z = startPosition.z + Mathf.Sin((transform.position.z * multiplier) + randVector.z);
            // x moves by randVector.x × multiplier on each recalculation, for example 0.2 × 0.2 =
            // 0.04.
            currentPosition.x = currentPosition.x - (randVector.x * multiplier);

            if (currentPosition.x < minMaxPositionX.x)
            {
                // Disabling and then re-enabling RotateOnEnable reruns its OnEnable, which gives
                // the wrapped object a fresh random rotation.
                if(gameObject.GetComponent<RotateOnEnable>() != null)
                {
                    gameObject.GetComponent<RotateOnEnable>().enabled = false;
                    currentPosition.x = minMaxPositionX.y;
                    gameObject.GetComponent<RotateOnEnable>().enabled = true;
                } else
                {
                    currentPosition.x = minMaxPositionX.y;
                }
                

            }
            transform.localPosition = currentPosition;
        }
    }
}
