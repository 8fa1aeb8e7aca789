/*
 * Injection context for the gameplay UI: it maps the color and font views to their mediators
 * directly, then wires two ordered command chains, one run on the map-bindings signal to register
 * each UI feature's bindings and one run on the post-bindings signal to initialise analytics and
 * cross-promotion.
 */
using CalsaLio.Ads.ContextBinding;
using CalsaLio.Challenges.ContextBinding;
using CalsaLio.Economy.Bonuses.Currency.Commands;
using CalsaLio.GameplayUI.BottomMenu;
using CalsaLio.GameplayUI.CrossPromo.ContextBinding;
using CalsaLio.GameplayUI.RedirectLinks;
using CalsaLio.GameplayUI.Score;
using CalsaLio.GameplayUI.TopBar;
using CalsaLio.LetterCollection.ContextBinding;
using CalsaLio.Strange;
using UnityEngine;

namespace CalsaLio.GameplayUI
{
	public class GameplayUIContext : HContext
	{
		public GameplayUIContext(MonoBehaviour view)
			: base(view)
		{
		}

		protected override void mapBindings()
		{
			Debug.Log($"[GameplayUIContext] mapBindings()");
            
			mediationBinder.BindView<UIColor>().ToMediator<UIColorMediator>();
			mediationBinder.BindView<UIFont>().ToMediator<UIFontMediator>();
			
			// InSequence makes these commands run one at a time, in the listed order, each time
			// the signal fires.
			commandBinder.Bind<HMapContextBindingsSignal>().To<BindBottomBarCommand>().To<BindRedirectLinksCommand>()
				.To<BindScoreViewsCommand>().To<BindCurrencyViewsCommand>().To<Rater.ContextBinding.BindRaterCommand>()
				.To<BindCrossPromo>().To<BindCrossPromoAnalytics>().To<Leaderboards.BindLeaderboardsButtonCommand>()
				.To<BindFittingForBannerCommand>().To<BindLettersUICommand>().To<Rater.ContextBinding.BindRaterCommand>()
				.To<BindTopBarCommand>().To<BindChallengesUICommand>().To<BindGameplayUIAnalyticsCommand>().InSequence();
			
			commandBinder.Bind<HPostContextBindingsSignal>().To<Analytics.Commands.InitGameStateAnalyticsCommand>()
				.To<Analytics.Commands.InitContinueAnalyticsCommand>().To<InitCrossPromo>().InSequence();
		}
	}
}
