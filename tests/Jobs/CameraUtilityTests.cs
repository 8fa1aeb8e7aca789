using System.Collections.Generic;
using System.Linq;
using Cinemachine;
using Cinemachine.Timeline;
using Cinemachine.Utility;
using Tests.Rules;
using UnityEngine;
using UnityEngine.Playables;
using Xunit;
using Object = UnityEngine.Object;

namespace Tests.Jobs
{
    // J25: the Cinemachine track's mixer and the rotation and rect maths, against values worked out from Unity's conventions.
    public sealed class CameraUtilityTests
    {
        // The director's table of scene references, by exposed name.
        private sealed class Director : IExposedPropertyTable
        {
            public readonly Dictionary<string, Object> refs = new Dictionary<string, Object>();
            public Object GetReferenceValue(PropertyName id, out bool idValid) => (idValid = refs.TryGetValue(id.ToString(), out var o)) ? o : null;
        }

        private static void Near(Vector3 expected, Vector3 actual) => Assert.True((expected - actual).magnitude < 1e-3f, $"{expected} != {actual}");

        [Fact]
        public void TrackMixerNamesClipsAfterTheirCamerasWithOneInputEachClip()
        {
            using var stage = new Stage("camera");
            var track = ScriptableObject.CreateInstance<CinemachineTrack>();
            var director = new Director { refs = { ["a"] = new GameObject("Close Up").AddComponent<CinemachineVirtualCameraBase>() } };
            Clip("a");
            var unresolved = Clip("b");
            var name = unresolved.displayName;
            var graph = PlayableGraph.Create();
            graph.SetResolver(director);

            Playable mixer = track.CreateTrackMixer(graph, null, 2);

            Assert.Equal(new[] { "Close Up", name }, track.GetClips().Select(c => c.displayName));
            Assert.Equal(2, mixer.GetInputCount());
            foreach (var c in track.GetClips()) Object.Destroy(c.asset);
            Object.Destroy(track);

            UnityEngine.Timeline.TimelineClip Clip(string exposed)
            {
                var clip = track.CreateClip<CinemachineShot>();
                ((CinemachineShot)clip.asset).VirtualCamera.exposedName = exposed;
                return clip;
            }
        }

        [Fact]
        public void RotationMathsGiveUnityResults()
        {
            const float c30 = 0.8660254f, r2 = 1.4142136f;
            // Heading about world up on the left, pitch about local X on the right: Y90 * Z90 * X30 turns forward to (cos30, 0, -1/2).
            Near(new Vector3(c30, 0, -0.5f), Quaternion.Euler(0, 0, 90).ApplyCameraRotation(new Vector2(30, 90), Vector3.up) * Vector3.forward);
            // From an orientation facing +X, (1, -sqrt2, 1) is 45 degrees left of it and 45 degrees down.
            var xy = Quaternion.AngleAxis(90, Vector3.up).GetCameraRotationToTarget(new Vector3(1, -r2, 1), Vector3.up);
            Near(new Vector3(45, -45, 0), xy);
            // Halfway from pitch 60 to heading 270, per Euler angle the short way: pitch 30, heading -45, no roll (plain Slerp rolls).
            var half = UnityQuaternionExtensions.SlerpWithReferenceUp(Quaternion.Euler(60, 0, 0), Quaternion.Euler(0, 270, 0), 0.5f, Vector3.up);
            Near(new Vector3(-c30 / r2, -0.5f, c30 / r2), half * Vector3.forward);
            Near(new Vector3(1 / r2, 0, 1 / r2), half * Vector3.right);
            var n = new Quaternion(0, 0, 3, 4).Normalized();
            Assert.Equal((0f, 0f, 0.6f, 0.8f), (n.x, n.y, n.z, n.w));
        }

        [Fact]
        public void RectInflatesEquallyOnAllSides()
        {
            var r = new Rect(2, 3, 4, 5).Inflated(new Vector2(1, 0.5f));
            Assert.Equal((1f, 2.5f, 6f, 6f), (r.x, r.y, r.width, r.height));
        }
    }
}
