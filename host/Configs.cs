using System;
using System.Collections.Generic;
using System.Linq;
using CalsaLio.Ads.API.Data;
using CalsaLio.Ads.Implementation.Configs;
using CalsaLio.Analytics;
using CalsaLio.Audio;
using CalsaLio.Challenges.API.Configs;
using CalsaLio.Development.Implementation.Configs;
using CalsaLio.Economy;
using CalsaLio.Economy.Bonuses.Currency;
using CalsaLio.Economy.Bonuses.RetentionBonus;
using CalsaLio.Economy.Bonuses.RetentionBonus.Data;
using CalsaLio.GameplayUI.Config;
using CalsaLio.GameplayUI.CrossPromo.API;
using CalsaLio.GameplayUI.Rater.Implementation;
using CalsaLio.GameplayUI.RedirectLinks;
using CalsaLio.LetterCollection.API;
using CalsaLio.LetterCollection.Implementation.Config;
using CalsaLio.LetterCollection.Implementation.View;
using CalsaLio.Loader;
using CalsaLio.Settings;
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
    /// <summary>
    /// The framework's config assets, with the plainest values that let each job happen in a short play.
    /// </summary>
    public static class Configs
    {
        public static Sprite Icon(string name) => new Sprite { name = name };

        public static void Register()
        {
            Build.Config<LaunchDataConfig>();
            Build.Config<AudioConfig>(("buttonSound", new AudioClip { name = "click" }));
            Build.Config<EconomyConfig>(("softCurrencyIcon", Icon("coin")));
            Build.Config<CurrencyBonusConfig>(("amount", 50));
            Build.Config<RetentionBonusConfig>();
            Build.Config<ContactConfig>(("supportEmail", "support@example.com"));
            Build.Config<AnalyticsConfig>(("hbi", Build.Set(new AnalyticsConfig.HBISettings(), ("sku", "jetpackjump"))));
            Build.Config<ChromakeyConfig>();
            Build.Config<GameplayUIViewConfig>(("defaultFont", new Font { name = "font" }));
            Build.Config<GameplayUIVisibilityConfig>();
            Build.Config<RaterConfig>(("button", new RaterConfig.Button()));
            Build.Config<ChallengesConfig>(("isEnabled", true), ("gameplaysToFirstShow", 1), ("challenges",
                new List<ChallengeConfigData> { Challenge("score_10", "Score 10"), Challenge("coins_5", "Collect 5 coins"), Challenge("fly_30", "Fly 30 metres") }));
            Build.Config<CrossPromoConfig>(("isEnabled", true), ("gameplaysToSkip", 1), ("games",
                new List<CrossPromoGame> { Promo("com.example.skyhop"), Promo("com.example.tunnelrun") }));
            Build.Config<RedirectLinksConfig>(("links", new[]
            {
                Link(RedirectLinkType.Website, "https://example.com"),
                Link(RedirectLinkType.Facebook, "https://facebook.com/example"),
                Link(RedirectLinkType.Store, "market://dev?id=example"),
            }));

            // Ads: one MoPub unit per placement, every banner phase, interstitials on death and restart.
            var placements = Enum.GetValues<AdPlacement>().Select(p => Build.Set(new AdPlacementData(),
                ("placement", p), ("androidID", "android_" + p.ToString().ToLowerInvariant()))).ToArray();
            Build.Config<AdsConfig>(("moPubProduction", Build.Set(new AdsProviderConfig(), ("placements", placements))));
            Build.Config<BannerAdConfig>(("isEnabled", true), ("places", new BannerAdConfig.BannerPlaces
                { startPhase = true, pausePhase = true, continueButtonPhase = true, resultPhase = true }));
            Build.Config<InterstitialAdsConfig>(("isDeathAdEnabled", true), ("isRestartAdEnabled", true));
            Build.Config<ContinueAdConfig>(("buttonMinGameplayTime", 2f));

            // Letter quest: a word at once (word timers run on the clock of the device), a letter 2 s into a run and every 3 s after.
            var letters = Build.Set(new LetterQuestConfig.Letters(), ("firstLetterTime", 2), ("nextLetterTime", 3),
                ("maxLettersPerGameplay", 5), ("lettersCountFromAd", 1));
            var word = Build.Set(new LetterQuestConfig.Word(), ("nextWordTime", 60),
                ("wordTimerBoostCountLimit", 3), ("percentOfTimeToSkip", 50));
            Build.Config<LetterQuestConfig>(("isEnabled", true), ("lettersInfo", letters), ("wordInfo", word),
                ("softCurrencyBonus", new SoftCurrencyBonusData { amount = 200 }), ("gameplayWidgetShowTime", 2f));
            Build.Config<LetterQuestSharedConfig>(("wordPool", new[] { "JET" }));
            Build.Config<LetterQuestAssetsConfig>(("currencyIcon", Icon("coin")), ("uiLetter", UiLetter()),
                ("uiDotTemplate", Engine.Prefab(Build.Object("Dot"))), ("buttonColor", new Color(1, 1, 0)), ("letterVisualisation", Build.Set(new LetterVisualisation(),
                    ("collectedBackground", Color.green), ("nonCollectedBackground", new Color(0.5f, 0.5f, 0.5f)),
                    ("letterColor", Color.white), ("shadowColor", new Color(0, 0, 0)))));
        }

        private static ChallengeConfigData Challenge(string id, string name) =>
            Build.Set(new ChallengeConfigData(), ("id", id), ("name", name), ("description", name + " in one run"));

        private static CrossPromoGame Promo(string bundleId)
        {
            Engine.RegisterResource("promo/" + bundleId, Icon(bundleId));
            return Build.Set(new CrossPromoGame(), ("bundleId", bundleId), ("iconUrl", "promo/" + bundleId));
        }

        private static RedirectLinkData Link(RedirectLinkType type, string url) =>
            (RedirectLinkData)Build.Set((object)new RedirectLinkData(), ("type", type), ("androidUrl", url), ("icon", Icon(type.ToString())));

        private static UILetter UiLetter()
        {
            var go = Build.Object("Letter");
            var letter = Build.Add<UILetter>(go, ("image", go.AddComponent<Image>()), ("letterText", Windows.Label("Char", go)),
                ("letterShadowText", Windows.Label("Shadow", go)), ("shining", Windows.Image("Shining", go)));
            Engine.Prefab(go);
            return letter;
        }
    }
}
