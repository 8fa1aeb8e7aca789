using UnityEngine;

namespace Cinemachine.Utility
{
    /// <summary>Quaternion extensions</summary>
    public static class UnityQuaternionExtensions
    {
        /// <summary>
        /// This is absolutely the same as Quaternion.Slerp, except that if the
        /// requested rotation is too small, our slerp is linearly interpolated 
        /// along the reference-up plane by the same amount.  This prevents 
        /// degenerate cases.
        /// </summary>
        public static Quaternion SlerpWithReferenceUp(
            Quaternion qA, Quaternion qB, float t, Vector3 up)
        {
            var d1 = qA * Vector3.forward;
            var d2 = qB * Vector3.forward;

            var planarA = d1.ProjectOntoPlane(up);
            var planarB = d2.ProjectOntoPlane(up);
            // When either forward direction runs along up it has no planar heading to build a
            // frame on, so plain Slerp is used instead.
            if (planarA.AlmostZero() || planarB.AlmostZero())
                return Quaternion.Slerp(qA, qB, t);

            // Both rotations are expressed relative to A's planar heading, so their Euler angles
            // stay small and interpolate along the up plane.
            var qC = Quaternion.LookRotation(planarA, up);
            var a = Quaternion.Inverse(qC) * qA;
            var b = Quaternion.Inverse(qC) * qB;

            var euler1 = a.eulerAngles;
            var euler2 = b.eulerAngles;
            // LerpAngle takes the shorter way around on each axis, so 350 to 10 degrees passes
            // through 0 rather than 180.
            return qC * Quaternion.Euler(
                Mathf.LerpAngle(euler1.x, euler2.x, t),
                Mathf.LerpAngle(euler1.y, euler2.y, t),
                Mathf.LerpAngle(euler1.z, euler2.z, t));
        }

        /// <summary>
        /// Normalize a quaternion using 4-float (SIMD) normalization.
        /// Unity's built-in Quaternion.Normalize is surprisingly numerically unstable
        /// </summary>
        public static Quaternion Normalized(this Quaternion q)
        {
            Vector4 v = new Vector4(q.x, q.y, q.z, q.w).normalized;
            return new Quaternion(v.x, v.y, v.z, v.w);
        }

        /// <summary>Decompose rotation into an XY order.
        /// The X is the vertical angle, the Y is the horozontal angle</summary>
        /// <param name="lookAtDir">The direction we want to look at</param>
        /// <param name="worldUp">World Up</param>
        public static Vector2 GetCameraRotationToTarget(
            this Quaternion orient, Vector3 lookAtDir, Vector3 worldUp)
        {
            // A zero direction has no angle to it, so no rotation is returned.
            if (lookAtDir.AlmostZero())
                return Vector2.zero;

            // Working in the orientation's own space makes x and y relative to the current
            // orientation rather than to the world.
            Quaternion toBrainSpace = Quaternion.Inverse(orient);
            Vector3 brainSpaceWorldUp = toBrainSpace * worldUp;
            lookAtDir = toBrainSpace * lookAtDir;

            float y = 0;  // rotation around brain up (heading angle)
            Vector3 flat = lookAtDir.ProjectOntoPlane(brainSpaceWorldUp);
            if (!flat.AlmostZero())
            {
                // Check for degenerate case - looking along brainSpaceWorldUp
                Vector3 axis = Vector3.forward.ProjectOntoPlane(brainSpaceWorldUp);
                // Forward is parallel to up here and has no planar part, so a down or up axis
                // serves as the heading reference instead.
                if (axis.AlmostZero())
                {
                    // Then use Y
                    if (Vector3.Dot(axis, brainSpaceWorldUp) > 0)  // in same direction
                        axis = Vector3.down.ProjectOntoPlane(brainSpaceWorldUp);
                    else
                        axis = Vector3.up.ProjectOntoPlane(brainSpaceWorldUp);
                }
                y = axis.SignedAngle(flat, brainSpaceWorldUp);
            }

            Quaternion yOnlyOrientation = Quaternion.AngleAxis(y, brainSpaceWorldUp);

            // Pitch is measured after the heading is removed, about the turned right axis, so x is
            // the vertical angle alone, from -180 to 180.
            float x = (yOnlyOrientation * Vector3.forward).SignedAngle(lookAtDir, yOnlyOrientation * Vector3.right);
            return new Vector2(x, y);
        }

        /// <summary>Apply the input axis values to the existing rotation.
        /// Heading (y) is applied about the world up vector.
        /// Pitch(x) is applied about the local X axis</summary>
        /// <param name="orient">The orientation to modify</param>
        /// <param name="rot">The rotation values to apply, Euler angles in degrees</param>
        /// <param name="worldUp">World Up</param>
        public static Quaternion ApplyCameraRotation(
            this Quaternion orient, Vector2 rot, Vector3 worldUp)
        {
            Quaternion pitch = Quaternion.AngleAxis(rot.x, Vector3.right);
            // Heading multiplies on the left, about world up, and pitch on the right, about local
            // X; swapping them would tilt the heading axis with the pitch.
            return Quaternion.AngleAxis(rot.y, worldUp) * orient * pitch;
        }
    }

    /// <summary>Rect extensions </summary>
    public static class UnityRectExtensions
    {
        /// <summary>
        /// Return a new rect that is expanded equally on all sides 
        /// by the specified amount.
        /// </summary>
        public static Rect Inflated(this Rect r, Vector2 delta)
        {
            // For example, Rect(0, 0, 10, 4) inflated by (1, 2) gives Rect(-1, -2, 12, 8).
            return new Rect(r.xMin - delta.x, r.yMin - delta.y, r.width + delta.x * 2, r.height + delta.y * 2);
        }
    }
}
