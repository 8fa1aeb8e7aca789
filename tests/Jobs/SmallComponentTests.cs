/*
 * Tests components one at a time on bare GameObjects inside a stage named "small". They drive the
 * engine with Engine.Frame, Engine.Run or PlayScript and check positions, resolved instances or
 * click counts. xUnit makes a new instance for each test, so each test gets a fresh stage. Dispose
 * resets the static mouse position and disposes that stage.
 */
using System;
using System.IO;
using DeviseDisplay;
using H.Games.JetpackJump.Common;
using H.Games.JetpackJump.Data;
using H.Games.JetpackJump.Game;
using H.Games.JetpackJump.Scripts.Pool;
using Host;
using Tests.Rules;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;
using Xunit;

namespace Tests.Jobs
{
    // J26: components no scene holds, each set up alone in a stage of the test's own.
    public sealed class SmallComponentTests : IDisposable
    {
        private readonly Stage stage = new Stage("small");

        // A 3D trigger collider, as the VR demo's buttons carry (no 3D physics runs; the test sends its messages).
        private sealed class Box : Collider { }

        /// <summary>
        /// Sets the static Input.mousePosition through reflection, which needs a settable property.
        /// The value outlives the test unless it is reset, so Dispose sets it back to zero.
        /// </summary>
        private static void SetMouse(Vector3 position) => typeof(Input).GetProperty("mousePosition").SetValue(null, position);

        [Fact]
        public void VRCursorFollowsTheMouseAndSubmitsClicksOnWhatItTouches()
        {
            var cursor = new GameObject("vr-cursor") { transform = { position = new Vector3(0, 0, 5) } }.AddComponent<VRCursor>();
            (cursor.xSens, cursor.ySens) = (0.01f, 0.02f);
            var button = new GameObject("vr-button").AddComponent<Button>();
            int clicks = 0;
            button.onClick.AddListener(() => clicks++);
            SetMouse(new Vector3(400, 300, 0));

            Engine.Frame();
            Assert.Equal(new Vector3(4, 5, 5), cursor.transform.position);
            Assert.Equal(new Vector3(4, 5, 5), VRInputModule.cursorPosition);
            // No physics runs, so the trigger message is sent directly, with the Box added to the
            // button. This makes the button the thing the cursor touches.
            Engine.Send(cursor.gameObject, "OnTriggerEnter", button.gameObject.AddComponent<Box>());
            // A tap on the cursor submits a click to the touched button. The short wait lets the
            // click be processed.
            PlayScript.Run(new StringReader("tap vr-cursor\nwait 0.02"));
            Assert.Equal(1, clicks);
            // After the trigger exit the cursor touches nothing, so a second tap leaves the count
            // at 1.
            Engine.Send(cursor.gameObject, "OnTriggerExit", button.GetComponent<Box>());
            PlayScript.Run(new StringReader("tap vr-cursor\nwait 0.02"));
            Assert.Equal(1, clicks);
        }

        [Fact]
        public void DisplayScaleFactorIsTheDensity() => Assert.Equal(DisplayMetricsAndroid.Density, DeviceDisplay.ScaleFactor);

        [Fact]
        public void FollowerFollowsItsTargetPerAxisAtTheOffset()
        {
            var target = new GameObject("Target") { transform = { position = new Vector3(3, 4, 5) } }.transform;
            var follower = new GameObject("Follower").AddComponent<Follower>();
            // Each axis is target times followMatrix plus offset, and z takes the offset alone.
            // Target (3, 4, 5) gives (3·1+0, 4·0.5+1, −10) = (3, 3, −10). Moving to (6, 8, 5)
            // gives (6, 5, −10).
            Build.Set(follower, ("target", target), ("followMatrix", new Vector2(1, 0.5f)), ("offset", new Vector3(0, 1, -10)));

            Engine.Run(0.05f);
            Assert.Equal(new Vector3(3, 3, -10), follower.transform.position);
            target.position = new Vector3(6, 8, 5);
            Engine.Run(0.05f);
            Assert.Equal(new Vector3(6, 5, -10), follower.transform.position);
        }

        [Fact]
        public void CameraFollowerKeepsItsCurvesInACopyAndAddsThemToTheOffset()
        {
            // A range whose only resultFloat value is the one given.
            static ExtendedFloatRange Curve(float value) => Build.Set(new ExtendedFloatRange(), ("resultFloat", new[] { new TwoFloatDigits { value = value } }));
            var prefab = Engine.Prefab(new GameObject("Camera"));
            // followMatrix (1, 0), offset (0, 1, −10), curve values X 2 and Y 3. Target (3, 4, 5)
            // gives x = 3+0+2 = 5, y = 4·0+1+3 = 4, z = −10. That matches the asserted (5, 4,
            // −10).
            Build.Add<CameraFollower>(prefab, ("followMatrix", new Vector2(1, 0)), ("offset", new Vector3(0, 1, -10)), ("actualCameraPositionX", Curve(2)),
                ("actualCameraPositionY", Curve(3)), ("actualCameraRotationX", Curve(0)), ("actualCameraRotationY", Curve(0)));
            var camera = UnityEngine.Object.Instantiate(prefab).GetComponent<CameraFollower>();
            camera.SetTarget(new GameObject("Target") { transform = { position = new Vector3(3, 4, 5) } }.transform);

            Engine.Run(0.05f);
            Assert.Equal(new Vector3(5, 4, -10), camera.transform.position);
            UnityEngine.Object.Destroy(prefab);
        }

        [Fact]
        public void StayAsSpawnedHoldsWhereItWasPlacedInTheFrameItWasEnabled()
        {
            var spawned = new GameObject("Spawned");
            spawned.AddComponent<StayAsSpawned>();
            // Placed in the same frame the component was added. The later move to zero is undone
            // on the next frame.
            spawned.transform.position = new Vector3(4, 2, 0);
            Engine.Frame();
            spawned.transform.position = Vector3.zero;
            Engine.Frame();
            Assert.Equal(new Vector3(4, 2, 0), spawned.transform.position);
        }

        [Fact]
        public void SingletonResolvesTheSceneInstanceAgainOnceItIsGone()
        {
            // No pool exists yet, so Instance is null. It then returns the pool that was added.
            // After the first pool is destroyed and a frame passes, Instance resolves the new
            // pool, not the destroyed one.
            Assert.Null(ObjectPool.Instance);
            var first = new GameObject("Pool").AddComponent<ObjectPool>();
            Assert.Same(first, ObjectPool.Instance);
            UnityEngine.Object.Destroy(first.gameObject);
            Engine.Frame();
            var second = new GameObject("Pool").AddComponent<ObjectPool>();
            Assert.Same(second, ObjectPool.Instance);
        }

        public void Dispose()
        {
            SetMouse(Vector3.zero);
            stage.Dispose();
        }
    }
}
