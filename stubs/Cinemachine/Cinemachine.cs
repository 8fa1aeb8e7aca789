// Stand-in for Cinemachine (Cinemachine, Cinemachine.Timeline, Cinemachine.Utility): brain, virtual camera, shot clip, mixer and the vector helpers.
using System;
using UnityEngine;
using UnityEngine.Playables;

namespace Cinemachine
{
    public class CinemachineBrain : MonoBehaviour
    {
    }

    public class CinemachineVirtualCameraBase : MonoBehaviour
    {
        public string Name => name;
    }
}

namespace Cinemachine.Timeline
{
    public sealed class CinemachineShot : PlayableAsset
    {
        public ExposedReference<CinemachineVirtualCameraBase> VirtualCamera;
    }

    public sealed class CinemachineMixer : PlayableBehaviour
    {
    }
}

namespace Cinemachine.Utility
{
    public static class UnityVectorExtensions
    {
        private const float Epsilon = 0.0001f;

        public static bool AlmostZero(this Vector3 v) => v.sqrMagnitude < Epsilon * Epsilon;

        public static Vector3 ProjectOntoPlane(this Vector3 vector, Vector3 planeNormal) =>
            vector - Vector3.Dot(vector, planeNormal) * planeNormal;

        // Angle from 'from' to 'to' in degrees, negative when clockwise about refNormal.
        public static float SignedAngle(this Vector3 from, Vector3 to, Vector3 refNormal)
        {
            from = from.normalized;
            to = to.normalized;
            float angle = MathF.Atan2((from - to).magnitude, (from + to).magnitude) * Mathf.Rad2Deg * 2;
            return Vector3.Dot(Vector3.Cross(from, to), refNormal) < 0 ? -angle : angle;
        }
    }
}
