/*
 * Checks how Pool hands out elements from prefabs named "pool0", "pool1" and so on. Each entry has
 * a distance that must be reached before it joins a round. Make builds the pool and runs a frame.
 * Next reads the digit after "pool" in each handed-out name.
 */
using System;
using System.Linq;
using H.Games.JetpackJump.Common;
using H.Games.JetpackJump.Data;
using Host;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

namespace Tests.Rules
{
    public class PoolTests : IDisposable
    {
        private readonly Stage stage = new Stage();
        private Pool pool;

        private void Make(bool random, params int[] distances)
        {
            pool = new GameObject("pool").AddComponent<Pool>();
            Build.Set(pool, ("isRandom", random), ("gameObjects", distances.Select((distance, i) =>
                new PoolData { gameObject = Engine.Prefab(new GameObject("pool" + i)), distance = distance }).ToList()));
            Engine.Frame();
        }

        private string Next(int count) => string.Concat(Enumerable.Range(0, count).Select(_ => pool.GetElement().name[4]));

        public void Dispose()
        {
            // Removes the prefabs by their five-character names, then unloads the test's scene.
            foreach (var prefab in Resources.FindObjectsOfTypeAll<GameObject>().Where(go => go.name.Length == 5 && go.name.StartsWith("pool")))
                Object.Destroy(prefab);
            stage.Dispose();
        }

        /// <summary>
        /// Entries at 0 and 0 give "01". At 99, neither 100 nor 200 is reached. At 100 the next
        /// round adds entry 2, giving "0120" after the first "01".
        /// </summary>
        [Theory]
        [InlineData(99, "010101")]
        [InlineData(100, "010120")]
        public void HandsOutInTurnAndAddsEntriesWhoseDistanceIsReachedOnTheNextRound(float distance, string order)
        {
            Make(false, 0, 0, 100, 200);
            var first = Next(2);
            pool.SetDistance(distance);
            Assert.Equal(order, first + Next(4));
        }

        [Fact]
        public void KeepsOnlyTheTwoLatestElementsLive()
        {
            // Taking a third element deactivates the one taken two calls before. b stays active,
            // and c keeps the state it was handed out with.
            Make(false, 0, 0, 0);
            var a = pool.GetElement();
            a.SetActive(true);
            var b = pool.GetElement();
            b.SetActive(true);
            var c = pool.GetElement();
            Assert.Equal((false, true, false), (a.activeSelf, b.activeSelf, c.activeSelf));
        }

        [Fact]
        public void ShuffledRoundNeverStartsWithTheElementThatEndedTheLastOne()
        {
            // A fixed seed makes the 40 three-element rounds repeat. Each round boundary, at index
            // pairs 2–3, 5–6 and so on, is checked.
            Random.InitState(7);
            Make(true, 0, 0, 0);
            var order = Next(120);
            for (var i = 3; i < order.Length; i += 3) Assert.NotEqual(order[i - 1], order[i]);
        }
    }
}
