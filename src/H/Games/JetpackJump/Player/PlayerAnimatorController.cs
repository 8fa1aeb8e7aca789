/*
 * Eases the Animator's Power parameter toward 1 while input is held and toward 0 otherwise, and
 * copies the game's pause state into the isPause flag.
 */
using CalsaLio.API;
using H.Games.JetpackJump.Game;
using H.Games.JetpackJump.Gameconfig;
using UnityEngine;

namespace H.Games.JetpackJump.Player
{
    [RequireComponent(typeof(Animator))]
    public class PlayerAnimatorController : MonoBehaviour
    {
        [SerializeField] private Animator animator;

        // Start is called before the first frame update
        private void Start()
        {
            animator = GetComponent<Animator>();
            // The handler is removed again in OnDestroy, so the event does not keep calling a
            // destroyed component.
            HApi.Gameplay.OnGamePause += Pause;
        }

        private void OnDestroy()
        {
            HApi.Gameplay.OnGamePause -= Pause;
        }

        // Update is called once per frame
        private void Update()
        {
            if (GameController.IsGamePaused())
            {
                return;
            }
            
            float power = animator.GetFloat("Power");

            if (GameInputController.IsPressed())
            {
                // Mathf.Lerp clamps t to 1; at 60 fps t is about 0.17, so Power rises from 0 to
                // about 0.17 in one frame.
                power = Mathf.Lerp(power, 1, Time.deltaTime * 10);
            }
            else
            {
                power = Mathf.Lerp(power, 0, Time.deltaTime * 10);
            }

            animator.SetFloat("Power", power);
        }


        private void Pause(bool pauseState)
        {
            animator.SetBool("isPause", pauseState);
        }
    }
}
