/*
 * Follows the target the way Follower does, but adds extra x and y offsets read from score-driven
 * curves, so the camera framing shifts as the score grows.
 */
using UnityEngine;
using H.Games.JetpackJump.Game;
using H.Games.JetpackJump.Data;
using H.Games.JetpackJump.Gameconfig;
using CalsaLio.API;

namespace H.Games.JetpackJump.Common
{
    public class CameraFollower : Follower
    {
        [SerializeField] ExtendedFloatRange actualCameraPositionX;
        [SerializeField] ExtendedFloatRange actualCameraPositionY;
        [SerializeField] ExtendedFloatRange actualCameraRotationX;
        [SerializeField] ExtendedFloatRange actualCameraRotationY;

        float points;

        protected override void UpdatePosition()
        {
            points = ScoreController.GetScore();
            Debug.Log("Camera update" + Quaternion.Euler(actualCameraRotationX.GetValue(points),actualCameraRotationY.GetValue(points), 0));

            // As in Follower, the Vector2 product zeroes z, so the final z is offset.z, while x
            // and y get the offset plus each curve's value at the current score.
            transform.position = target.position * followMatrix;
            var changeValues = new Vector3(offset.x + actualCameraPositionX.GetValue(points), offset.y + actualCameraPositionY.GetValue(points), offset.z + 0);
            transform.position += changeValues;
        }
    }
}
