using System;
using System.Linq;
using Tests.Rules;
using UnityEngine;
using Xunit;

namespace Tests.Jobs
{
    // J24: the DOTween samples, their cubes placed as in the sample scene and the engine run.
    public sealed class TweenSampleTests : IDisposable
    {
        private readonly Stage stage = new Stage("tweens");
        private float time;

        private Transform Cube(float x) => new GameObject("Cube") { transform = { position = new Vector3(x, 0, 0) } }.transform;

        private void RunTo(float seconds)
        {
            Engine.Run(seconds - time);
            time = seconds;
        }

        private static void Near(Vector3 expected, Vector3 actual) => Assert.True((expected - actual).magnitude < 0.1f, $"{expected} != {actual}");

        [Fact]
        public void BasicsCubesMoveByTheOffsetAndBackForever()
        {
            var basics = new GameObject("Basics").AddComponent<Basics>();
            basics.cubeA = Cube(0);
            basics.cubeB = Cube(3);
            foreach (var (t, offset) in new[] { (1f, new Vector3(-2, 2, 0)), (2f, Vector3.zero), (3f, new Vector3(-2, 2, 0)) })
            {
                RunTo(t);
                Near(offset, basics.cubeA.position);
                Near(new Vector3(3, 0, 0) + offset, basics.cubeB.position);
            }
        }

        [Fact]
        public void SequenceMovesRotatesScalesAndYoyosBackToTheStart()
        {
            var target = Cube(1);
            new GameObject("Sequences").AddComponent<Sequences>().target = target;
            // time, position, forward, y scale: X eases over the whole 2 s (OutQuad: 3/4 of +4 at 1 s).
            var turned = new Vector3(0.7071f, 0, -0.7071f);
            foreach (var (t, pos, fwd, sy) in new[]
            {
                (1f, new Vector3(4, 2, 0), turned, 1f), (2f, new Vector3(5, 2, 0), turned, 0.2f),
                (3f, new Vector3(4, 2, 0), turned, 1f), (9f, new Vector3(1, 0, 0), Vector3.forward, 1f),
            })
            {
                RunTo(t);
                Near(pos, target.position);
                Near(fwd, target.rotation * Vector3.forward);
                Assert.Equal(sy, target.localScale.y, 0.05f);
            }
        }

        public void Dispose()
        {
            stage.Dispose();
            // DOTween's updater goes with the tweens it runs (the getter/setter tween has no target to be killed by).
            UnityEngine.Object.Destroy(UnityEngine.Object.FindObjectsOfType<Transform>().First(t => t.name == "[DOTween]").gameObject);
            Engine.Frame();
        }
    }
}
