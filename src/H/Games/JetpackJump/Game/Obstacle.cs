/*
 * Makes its collider a trigger and costs the player a life when anything tagged Player enters it.
 * The tagged collider must be a child of the object that holds the PlayerLiveController.
 */
using H.Games.JetpackJump.Player;
using UnityEngine;

namespace H.Games.JetpackJump.Game
{
    [RequireComponent(typeof(Collider2D))]
    public class Obstacle : MonoBehaviour
    {
        protected virtual void Start()
        {
            GetComponent<Collider2D>().isTrigger = true;
        }

        private void OnTriggerEnter2D(Collider2D other)
        {
            if (other.tag == "Player") {
                other.transform.parent.GetComponent<PlayerLiveController>().GetHit();    
            }
        }
    }
}
