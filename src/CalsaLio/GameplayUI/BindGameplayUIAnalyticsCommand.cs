using CalsaLio.Analytics.Mediators;
using CalsaLio.Analytics.Mediators.Challenges;
using CalsaLio.Challenges.Implementation.View;
using CalsaLio.Challenges.Implementation.View.Popup;
using CalsaLio.Challenges.Implementation.View.Popup.Complete;
using CalsaLio.Challenges.Implementation.View.Popup.Fail;
using CalsaLio.Challenges.Implementation.View.Popup.Pause;
using CalsaLio.Challenges.Implementation.View.Popup.Start;
using CalsaLio.GameplayUI.Continue;
using CalsaLio.Quit;
using CalsaLio.Settings;
using CalsaLio.Settings.About;
using CalsaLio.Strange;
using CalsaLio.Utils.Extensions;
using CalsaLio.Windows;
using strange.extensions.mediation.impl;

namespace CalsaLio.GameplayUI
{
	/// <summary>
	/// Joins the analytics mediators to their views beside the views' own mediators, so it runs
	/// after the other bind commands. Windows and popups are made under the window context, so
	/// theirs are joined there.
	/// </summary>
	public class BindGameplayUIAnalyticsCommand : HBindCommand
	{
		public override void Execute()
		{
			Join<ChallengesButton, ChallengesButtonAnalyticsMediator>(mediationBinder);
			Join<ContinueButton, ContinueAnalyticsMediator>(mediationBinder);

			MediationBinder windows = HContext.GetContext<WindowContext>().mediationBinder;
			Join<ChallengesWindow, ChallengesWindowAnalyticsMediator>(windows);
			Join<ChallengeItemButton, ChallengeItemAnalyticsMediator>(windows);
			Join<ChallengePopup, ChallengePopupAnalyticsMediator>(windows);
			Join<ChallengeStartButton, ChallengePopupButtonsAnalyticsMediator>(windows);
			Join<ChallengeCompleteOkButton, ChallengePopupButtonsAnalyticsMediator>(windows);
			Join<ChallengeFailOkButton, ChallengePopupButtonsAnalyticsMediator>(windows);
			Join<ChallengeFailRetryButton, ChallengePopupButtonsAnalyticsMediator>(windows);
			Join<ChallengePauseCancelButton, ChallengePopupButtonsAnalyticsMediator>(windows);
			Join<ChallengePauseRetryButton, ChallengePopupButtonsAnalyticsMediator>(windows);
			Join<AboutButton, AboutButtonAnalyticsMediator>(windows);
			Join<ContactButton, ContactButtonAnalyticsMediator>(windows);
			Join<AdsConsentToggle, AdsConsentAnalyticsMediator>(windows);
			Join<AboutWindow, AboutWindowAnalyticsMediator>(windows);
			Join<CloseApplicationButton, CloseApplicationAnalyticsMediator>(windows);
		}

		/// <summary>
		/// A view without mediators of its own gets a binding here.
		/// </summary>
		private static void Join<TView, TMediator>(MediationBinder binder)
			where TView : View
			where TMediator : Mediator
		{
			(binder.GetMediationBinding<TView>() ?? binder.BindView<TView>()).ToMediator<TMediator>();
		}
	}
}
