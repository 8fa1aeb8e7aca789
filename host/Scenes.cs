using System;
using System.Reflection;
using CalsaLio.Challenges.Implementation.View;
using CalsaLio.Core;
using CalsaLio.Development.Context;
using CalsaLio.Development.Implementation.Activator;
using CalsaLio.Development.Implementation.ConfigTabs;
using CalsaLio.Development.Implementation.DevButtons;
using CalsaLio.Development.Implementation.FPS;
using CalsaLio.Economy.Bonuses.Currency;
using CalsaLio.GameplayUI;
using CalsaLio.GameplayUI.BottomMenu;
using CalsaLio.GameplayUI.Config;
using CalsaLio.GameplayUI.Continue;
using CalsaLio.GameplayUI.CrossPromo.Implementation;
using CalsaLio.GameplayUI.Currency;
using CalsaLio.GameplayUI.Leaderboards;
using CalsaLio.GameplayUI.Rater.API;
using CalsaLio.GameplayUI.RedirectLinks;
using CalsaLio.GameplayUI.Score;
using CalsaLio.GameplayUI.TopBar;
using CalsaLio.LetterCollection.Implementation.View;
using CalsaLio.LetterCollection.Implementation.View.Buttons;
using CalsaLio.Loader;
using CalsaLio.Profile.Avatars;
using CalsaLio.Utils.UI;
using CalsaLio.Windows;
using UnityEngine;
using UnityEngine.UI;
using static Host.Windows;

namespace Host
{
    /// <summary>
    /// The Splash, Core and GameplayUI scenes; their prefabs are made before the first scene loads.
    /// </summary>
    public static class Scenes
    {
        public static void Register()
        {
            Engine.RegisterScene("Splash", () => Build.Object("LoadCalsaLio").AddComponent<LoadCalsaLio>());

            var activator = Build.Object("DevPanelActivator");
            activator.AddComponent<DevPanelActivator>();
            activator.AddComponent<TapName>();
            var fps = Build.Object("FPSCounter", null, false);
            fps.AddComponent<FPSCounterText>();
            var devPrefabs = new (string spawner, Component prefab)[]
            {
                ("devPanelActivatorSpawner", Engine.Prefab(activator).GetComponent<DevPanelActivator>()),
                ("devButtonsSpawner", DevButtons()),
                ("fpsTextSpawner", Engine.Prefab(fps).GetComponent<FPSCounterText>()),
                ("configsWindowSpawner", ConfigsWindow()),
            };
            Engine.RegisterScene("Core", () =>
            {
                // The core context wakes first: the later contexts take its cross-context bindings.
                Build.Object("CoreContext").AddComponent<CoreContextView>();
                Build.Add<AvatarsFactory>(Build.Object("AvatarsFactory"), ("avatars", new[] { Configs.Icon("avatar0"), Configs.Icon("avatar1") }));
                Build.Object("Windows").AddComponent<WindowContextView>();
                var dev = Build.Add<DevelopmentContextView>(Build.Object("Development"), ("softCurrencyValue", 1000));
                foreach (var (spawner, prefab) in devPrefabs)
                {
                    // Each spawner is a private PrefabSpawner<T> subclass; its instance spawns under the dev context.
                    var field = typeof(DevelopmentContextView).GetField(spawner, BindingFlags.Instance | BindingFlags.NonPublic);
                    field.SetValue(dev, Build.Set(Activator.CreateInstance(field.FieldType), ("prefab", prefab), ("parent", dev.transform)));
                }
            });

            var linkButton = Build.Object("RedirectLink");
            Build.Add<RedirectLinkButton>(linkButton, ("iconImage", Image("Icon", linkButton)));
            Engine.Prefab(linkButton);
            Engine.RegisterScene("GameplayUI", () => GameplayUI(linkButton.GetComponent<RedirectLinkButton>()));
        }

        private static void GameplayUI(RedirectLinkButton linkButton)
        {
            var ui = Build.Object("GameplayUI");
            ui.AddComponent<GameplayUIContextView>();

            var top = Build.Object("TopBar", ui.transform);
            top.AddComponent<TopBarView>();
            Label("SoftCurrency", top).gameObject.AddComponent<SoftCurrencyView>();
            Label("Score", top).gameObject.AddComponent<CurrentScoreView>();
            Label("BestScore", top).gameObject.AddComponent<GameplayBestScoreView>();
            var title = Label("Title", ui, "JETPACK JUMP").gameObject;
            title.AddComponent<UIFont>();
            Build.Add<UIColor>(title, ("type", GameplayUIColorType.MainColor));

            Build.Object("LettersWidget", ui.transform).AddComponent<LettersWidget>();
            var letters = Button<LettersButton>("LettersButton", ui, "Letters");
            Build.Set(letters, ("text", Label("Count", letters.gameObject)), ("wordTimer", Label("Timer", letters.gameObject).gameObject.AddComponent<TimerField>()));

            var promo = Button<CrossPromoButton>("CrossPromoButton", ui, "Play more");
            Build.Set(promo, ("destination", Build.Object("PromoSpot", ui.transform).transform), ("promotedGameImage", Image("Icon", promo.gameObject)));
            Build.Add<RedirectLinksView>(Build.Object("RedirectLinks", ui.transform), ("buttonPrefab", linkButton));

            Button<ContinueButton>("ContinueButton", ui, "Continue");
            Button<SkipContinueButton>("SkipContinueButton", ui, "No thanks");
            Button<ResumeButton>("ResumeButton", ui, "Resume");
            Button<CurrencyBonusButton>("CurrencyBonusButton", ui, "+50");
            Button<RaterButton>("RaterButton", ui, "Rate us");

            // The bottom bar moves up by the banner's height.
            var bottom = Build.Object("BottomBar", ui.transform);
            bottom.AddComponent<VerticalPositionChanger>();
            Button<PauseButton>("PauseButton", bottom, "II");
            Button<QuitButton>("QuitButton", bottom, "Quit");
            Button<SettingsButton>("SettingsButton", bottom, "Settings");
            Button<LeaderboardButton>("LeaderboardButton", bottom, "Leaderboard");
            Button<ChallengesButton>("ChallengesButton", bottom, "Challenges");
        }

        /// <summary>
        /// The dev panel, saved inactive: it gets its mediator and rows when the activator opens it.
        /// </summary>
        private static DevButtons DevButtons()
        {
            var row = Build.Object("DevButton");
            Build.Add<DevButton>(row, ("title", Label("Title", row)), ("button", row.AddComponent<Button>()));
            row.AddComponent<TapName>();
            var panel = Build.Object("DevButtons", null, false);
            Build.Add<DevButtons>(panel, ("buttonPrefab", Engine.Prefab(row).GetComponent<DevButton>()),
                ("buttonsParent", Build.Object("List", panel.transform).transform),
                ("closeButton", Label("CloseDevButtons", panel, "X").gameObject.AddComponent<Button>()));
            return Engine.Prefab(panel).GetComponent<DevButtons>();
        }

        private static ConfigsWindow ConfigsWindow()
        {
            var window = Build.Object("ConfigsWindow", null, false);
            var content = Build.Object("Content", window.transform).transform;
            var header = Build.Object("ConfigButton");
            Label("Label", header);
            header.AddComponent<ConfigButton>();
            var text = Engine.Prefab(Build.Object("ConfigText")).AddComponent<Text>();
            Build.Add<ConfigsWindow>(window, ("lastFetchText", Label("LastFetch", window)),
                ("buttonsPool", Build.Add<ConfigButtonsPool>(window, ("prefab", Engine.Prefab(header).GetComponent<ConfigButton>()), ("parent", content))),
                ("textsPool", Build.Add<UITextsPool>(window, ("prefab", text), ("parent", content))));
            return Engine.Prefab(window).GetComponent<ConfigsWindow>();
        }

        /// <summary>
        /// Host aid: a spawned object drops "(Clone)" from its name, and a dev row takes its title, so a play script
        /// can tap it by that name.
        /// </summary>
        private class TapName : MonoBehaviour
        {
            private void Start() => name = GetComponentInChildren<Text>()?.text ?? name.Replace("(Clone)", "");
        }
    }
}
