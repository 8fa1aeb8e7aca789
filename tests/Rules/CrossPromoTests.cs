/*
 * Runs CrossPromoModel over one config built from each row. Each listed game's bundle id is either
 * a plain name or this app's own id. The test then records which game the model promotes before
 * each SetWatched call. The first row shows the rotation: "a self b" promotes a, then skips this
 * app to b, then wraps to a.
 */
using System.Linq;
using CalsaLio.GameplayUI.CrossPromo.API;
using CalsaLio.GameplayUI.CrossPromo.Implementation;
using Host;
using UnityEngine;
using Xunit;

namespace Tests.Rules
{
    public class CrossPromoTests
    {
        // "self" stands for this app's own bundle id; "-" for no game.
        [Theory]
        [InlineData(true, "a self b", "a b a b")]
        [InlineData(true, "self", "self -")]
        [InlineData(false, "a b", "- -")]
        public void SetupTakesTheFirstGameAndEachWatchRotatesPastThisApp(bool enabled, string bundles, string promoted)
        {
            var config = Build.Set(ScriptableObject.CreateInstance<CrossPromoConfig>(), ("isEnabled", enabled));
            // A game named "self" gets Application.identifier, so the model sees this app listed
            // among its own promotions.
            config.Games.AddRange(bundles.Split(' ').Select(bundle =>
                Build.Set(new CrossPromoGame(), ("bundleId", bundle == "self" ? Application.identifier : bundle))));
            var model = new CrossPromoModel();
            var seen = "";

            model.Setup(config);
            foreach (var _ in promoted.Split(' '))
            {
                var bundle = model.GameData?.BundleId;
                // Maps a null game to "-" and this app's id back to "self", so the record compares
                // directly with the row's text.
                seen += (seen == "" ? "" : " ") + (bundle == null ? "-" : bundle == Application.identifier ? "self" : bundle);
                model.SetWatched();
            }
            // The config is destroyed before the assert, so it goes even when the assert fails.
            Object.Destroy(config);
            Assert.Equal(promoted, seen);
        }
    }
}
