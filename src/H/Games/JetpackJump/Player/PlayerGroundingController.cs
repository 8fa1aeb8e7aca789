/*
 * Sets the parent Animator's isGrounded flag from the 2D collisions of this child object, ignoring
 * contacts with anything tagged Player.
 */
using UnityEngine;

namespace H.Games.JetpackJump.Player
{
    public class PlayerGroundingController : MonoBehaviour
    {
        private Animator animator;
        private bool isGrounded;

        private void Start()
        {
            animator = transform.parent.GetComponent<Animator>();
        }

        private void OnCollisionEnter2D(Collision2D other)
        {
            if (other.gameObject.tag != "Player")
            {
                isGrounded = true;
                SetIsGrounded();
            }
        }

        private void OnCollisionExit2D(Collision2D other)
        {
            if (other.gameObject.tag != "Player")
            {
                isGrounded = false;
                SetIsGrounded();
            }
        }

        private void OnDestroy()
        {
            // Clears the flag when this object goes away, so the Animator is not left in the
            // grounded state.
            isGrounded = false;
            SetIsGrounded();
        }

        private void SetIsGrounded()
        {
            // The Animator is also fetched lazily here, in case a callback arrives before Start
            // has run.
            if (animator == null)
            {
                animator = transform.parent.GetComponent<Animator>();
            }

            // Skips the write while the parent Animator is disabled or its object is inactive.
            if (!animator.isActiveAndEnabled)
                return;
            
            animator.SetBool("isGrounded", isGrounded);
        }
    }
}
