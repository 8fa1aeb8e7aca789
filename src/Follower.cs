/*
 * Each physics step, while a target is set and the game is not paused, places this object at the
 * target's position scaled per axis, then shifted by a fixed offset.
 */
using H.Games.JetpackJump.Game;
using UnityEngine;

public class Follower : MonoBehaviour
{
    [SerializeField] protected Vector2 followMatrix;
    [SerializeField] protected Vector3 offset;
    [SerializeField] protected Transform target;

    void FixedUpdate()
    {
        if (target != null && !GameController.IsGamePaused())
            UpdatePosition();
    }

    protected virtual void UpdatePosition()
    {
        // The Vector2 product keeps x and y scaled and sets z to 0, so z always ends as offset.z;
        // for example, target (4, 10, 3) with matrix (0, 1) gives (0, 10, 0).
        transform.position = target.position * followMatrix;
        transform.position += offset;
    }

    public void SetTarget(Transform player)
    {
        target = player;
    }

    public void SetFollowMatrix(Vector2 newMatrix)
    {
        followMatrix = newMatrix;
    }
}
