using CalsaLio.AsyncLoader;
using CalsaLio.Challenges.Implementation.View;
using CalsaLio.Challenges.Implementation.View.Popup;
using CalsaLio.Challenges.Implementation.View.Popup.Complete;
using CalsaLio.Challenges.Implementation.View.Popup.Fail;
using CalsaLio.Challenges.Implementation.View.Popup.Pause;
using CalsaLio.Challenges.Implementation.View.Popup.Start;
using CalsaLio.Economy.Bonuses;
using CalsaLio.Leaderboards;
using CalsaLio.LetterCollection.Implementation.View;
using CalsaLio.LetterCollection.Implementation.View.Buttons;
using CalsaLio.Quit;
using CalsaLio.Settings;
using CalsaLio.Settings.About;
using CalsaLio.Strange;
using CalsaLio.Utils.UI;
using CalsaLio.Windows;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
    /// <summary>
    /// The window and popup prefabs WindowFactory loads from Resources "Windows/" + type name, and the UI shapes they share.
    /// </summary>
    public static class Windows
    {
        public static void Register()
        {
            Window<AsyncLoaderWindow>(out _, false);

            var bonus = Window<BonusWindow>(out var go);
            Build.Set(bonus, ("iconImage", Image("Icon", go)), ("amountText", Label("Amount", go)));

            var challenges = Window<ChallengesWindow>(out go);
            challenges.scrollContentTransform = Build.Object("Items", go.transform).transform;
            challenges.itemButtonPrefab = ChallengeItem();
            Build.Set(challenges, ("counter", Tmp("Counter", go)));
            Build.Add<BannerPlaceholder>(Build.Object("BannerPlaceholder", go.transform), ("layoutElement", Build.Object("Spacer", go.transform).AddComponent<LayoutElement>()));

            var popup = Window<ChallengePopup>(out go);
            Build.Set(popup, ("nameText", Tmp("Name", go)), ("descriptionText", Tmp("Description", go)));
            Button<ChallengeStartButton>("StartButton", go, "Start");
            Button<ChallengeCompleteOkButton>("CompleteOkButton", go, "OK");
            Button<ChallengeFailOkButton>("FailOkButton", go, "OK");
            Button<ChallengeFailRetryButton>("FailRetryButton", go, "Retry");
            Button<ChallengePauseCancelButton>("PauseCancelButton", go, "Cancel");
            Button<ChallengePauseRetryButton>("PauseRetryButton", go, "Retry");

            LettersWindow();

            Window<AboutWindow>(out go);
            Label("Text", go, "A jetpack runner.");

            var leaderboard = Window<LeaderboardWindow>(out go);
            var row = Build.Object("Row");
            Build.Add<LeaderboardRow>(row, ("placeText", Label("Place", row)), ("nicknameText", Label("Nickname", row)),
                ("scoreText", Label("Score", row)), ("avatarImage", Image("Avatar", row)));
            Build.Set(leaderboard, ("rowPrefab", Engine.Prefab(row).GetComponent<LeaderboardRow>()),
                ("rowsParent", Build.Object("Rows", go.transform).transform));

            Window<SettingsWindow>(out go);
            Button<AboutButton>("AboutButton", go, "About");
            Button<ContactButton>("ContactButton", go, "Contact");
            var toggle = Build.Object("AdsConsentToggle", go.transform);
            Label("Label", toggle, "Personalised ads");
            toggle.AddComponent<AdsConsentToggle>();

            Window<QuitWindow>(out go);
            Label("Text", go, "Leave the game?");
            Button<CloseApplicationButton>("CloseApplicationButton", go, "Quit");
        }

        /// <summary>
        /// A window prefab with its close button, registered for the factory.
        /// </summary>
        private static T Window<T>(out GameObject go, bool closeButton = true) where T : Window
        {
            go = Build.Object(typeof(T).Name);
            var window = go.AddComponent<T>();
            if (closeButton)
            {
                Label("CloseButton", go, "X").gameObject.AddComponent<WindowCloseButton>();
            }
            Engine.RegisterResource("Windows/" + typeof(T).Name, Engine.Prefab(go));
            return window;
        }

        private static void LettersWindow()
        {
            var window = Window<LettersWindow>(out var go, false);
            var letters = Build.Object("LettersContainer", go.transform);
            var timer = Build.Object("TimerContainer", go.transform);
            Build.Set(window, ("lettersCache", Build.Object("LettersWidget", letters.transform).AddComponent<LettersWidget>()),
                ("timerCache", Label("Timer", timer).gameObject.AddComponent<TimerField>()),
                ("fillImageCache", Image("Fill", timer)), ("headerTextCache", Label("Header", go)),
                ("lettersCountCache", Label("Count", go)), ("rewardImageCache", Image("Reward", go)),
                ("rewardTextCache", Label("RewardAmount", go)), ("timerContainer", timer), ("lettersContainer", letters),
                ("exitButton", Button<LettersWindowCloseButton>("ExitButton", go, "X").gameObject));
            Button<SpeedItUpButton>("SpeedItUpButton", timer, "Speed it up");
            Button<FreeLetterButton>("FreeLetterButton", letters, "Free letter");
            Button<ClaimRewardButton>("ClaimRewardButton", letters, "Claim");
        }

        private static ChallengeItemButton ChallengeItem()
        {
            var go = Build.Object("ChallengeItem");
            var item = Build.Add<ChallengeItemButton>(go, ("background", go.AddComponent<Image>()),
                ("indexText", Tmp("Index", go)), ("uncompletedBackground", Configs.Icon("open")),
                ("completedBackground", Configs.Icon("done")));
            Engine.Prefab(go);
            return item;
        }

        /// <summary>
        /// A button view with its label.
        /// </summary>
        public static T Button<T>(string name, GameObject parent, string label) where T : HButton =>
            Label(name, parent, label).gameObject.AddComponent<T>();

        public static Text Label(string name, GameObject parent, string text = "")
        {
            var label = Build.Object(name, parent.transform).AddComponent<Text>();
            label.text = text;
            return label;
        }

        public static Image Image(string name, GameObject parent) => Build.Object(name, parent.transform).AddComponent<Image>();

        private static TMP_Text Tmp(string name, GameObject parent) => Build.Object(name, parent.transform).AddComponent<TextMeshPro>();
    }
}
