/*
 * Cycles a SpriteRenderer through the sprite array, showing each sprite for delay seconds and
 * looping forever.
 */
using UnityEngine;

namespace H.Games.JetpackJump.Common
{
    public class AnimationController : MonoBehaviour
    {
        [SerializeField] float delay = 0.17f;
        [SerializeField] Sprite[] sprites;

        SpriteRenderer renderer;
        float timer;
        int counter;

        void Start()
        {
            renderer = GetComponent<SpriteRenderer>();
        }

        void Update()
        {
            timer += Time.deltaTime;
            // The frame index comes from total elapsed time: with delay 0.17 and timer 0.5 it is
            // 2, wrapped by the sprite count.
            counter = (int)(timer / delay) % sprites.Length;
            renderer.sprite = sprites[counter];
        }
    }
}
