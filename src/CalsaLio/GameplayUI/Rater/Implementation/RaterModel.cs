/*
 * Decides when the rate button may appear and opens the rating page for the current platform.
 * Eligibility compares lifetime games played with the button config; the link is built from a
 * per-platform template, using the application identifier on Android and the configured app id on
 * iOS, and any other platform gets an empty link.
 */
using CalsaLio.Config;
using CalsaLio.GameplayUI.Rater.API;
using CalsaLio.Statistics.API;
using CalsaLio.Utils;
using CalsaLio.Utils.PlayerPrefs;
using JetBrains.Annotations;
using UnityEngine;

namespace CalsaLio.GameplayUI.Rater.Implementation
{
    [UsedImplicitly]
    public class RaterModel : IRaterModel
    {
        private const string ANDROID_LINK_TEMPLATE = "https://play.google.com/store/apps/details?id={0}";

        private const string IOS_LINK_TEMPLATE = "https://itunes.apple.com/us/app/id{0}";

        [Inject]
        private ILifetimeStatistics lifetimeStatistics;

        [Inject]
        private IConfigService configService;

        /// <summary>
        /// Stored through BoolPP under a fixed key; the IsRated getter relies on BoolPP converting
        /// to bool.
        /// </summary>
        private readonly BoolPP isRated = new BoolPP("CalsaLio.GameplayUI.Rater.isRated");

        public bool IsRated
        {
            get => isRated;
            set => isRated.Value = value;
        }

        public bool CanShowRaterButton()
        {
            var config = configService.GetConfig<RaterConfig>();
            // The config is fetched on every call, so the threshold is never cached here.
            return lifetimeStatistics.GamesPlayed >= config.ButtonConfig.GamesBeforeFirstShow;
        }

        public void OpenRatingPage()
        {
            var link = BuildLink();

            // An empty link only comes from an unsupported platform; logging and returning keeps
            // an empty URL from being opened.
            if (string.IsNullOrEmpty(link))
            {
                Debug.LogErrorFormat("[RaterModel] Link is null or empty! Please check Templates or " +
                    "AppIndentificationConfig");
                return;
            }

            Application.OpenURL(link);
        }

        private string BuildLink()
        {
            if (ApplicationUtil.Platform == RuntimePlatform.Android)
            {
                return string.Format(ANDROID_LINK_TEMPLATE, Application.identifier);
            }
            else if (ApplicationUtil.Platform == RuntimePlatform.IPhonePlayer)
            {
                return string.Format(IOS_LINK_TEMPLATE,
                    configService.GetConfig<AppIdentificationConfig>().IOSAppId);
            }
            else
            {
                return string.Empty;
            }
        }
    }
}
