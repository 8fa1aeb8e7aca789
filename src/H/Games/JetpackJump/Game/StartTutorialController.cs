/*
 * Plays the Animator's "Show" state each time the tutorial object is enabled, and on input plays
 * "Hide" and deactivates the object one second later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace H.Games.JetpackJump.Game
{
    public class StartTutorialController : MonoBehaviour
    {
        private Animator animator;

        private void Awake()
        {
            animator = GetComponent<Animator>();
        }

        private void OnEnable()
        {
            if (animator != null)
            {
                animator.Play("Show");
            }
        }

        private void Update()
        {
            if (GameInputController.IsPressed())
            {
                // A new coroutine starts on every frame IsPressed returns true, until the object
                // is deactivated.
                StartCoroutine("HideIfAnimationPlayed");
            }
        }

        private IEnumerator HideIfAnimationPlayed()
        {
            if (animator != null)
            {
                animator.Play("Hide");
            }

            yield return new WaitForSeconds(1F);

            gameObject.SetActive(false);
        }
    }
}
