/*
 * Registers the letter quest's signals and its two models as single shared instances that are
 * visible across contexts. It then maps signals to commands: a claimed word grants the bonus, and
 * a collected bonus opens its window. A finished ad may grant a free letter or skip the word
 * timer, and game end may show the letters window. Execute must run before anything injects these
 * signals or models, because later commands and mediators receive them only by injection.
 */
#region Usings

using CalsaLio.Ads.API;
using CalsaLio.Ads.API.Models;
using CalsaLio.Ads.API.Signals;
using CalsaLio.Core.Signals;
using CalsaLio.Economy.Bonuses.Commands;
using CalsaLio.LetterCollection.API;
using CalsaLio.LetterCollection.API.Signals;
using CalsaLio.LetterCollection.API.Signals.UI;
using CalsaLio.LetterCollection.Implementation.Commands;
using CalsaLio.LetterCollection.Implementation.Signals;
using CalsaLio.Strange;

#endregion

namespace CalsaLio.LetterCollection.ContextBinding
{
    public class BindLettersCommand : HBindCommand
    {
        public override void Execute()
        {
            injectionBinder.Bind<OnLetterCollectedSignal>().ToSingleton().CrossContext();
            injectionBinder.Bind<OnWordClaimedSignal>().ToSingleton().CrossContext();
            injectionBinder.Bind<OnNextWordAvailableSignal>().ToSingleton().CrossContext();
            injectionBinder.Bind<OnLettersContainerShowSignal>().ToSingleton().CrossContext();
            injectionBinder.Bind<OnSpeedItUpExecutedSignal>().ToSingleton().CrossContext();
            injectionBinder.Bind<OnLettersTimerShowSignal>().ToSingleton().CrossContext();
            injectionBinder.Bind<OnFreeLetterExecutedSignal>().ToSingleton().CrossContext();
            injectionBinder.Bind<OnLettersButtonClickSignal>().ToSingleton().CrossContext();
            injectionBinder.Bind<OnLettersBonusCollectedSignal>().ToSingleton().CrossContext();

            injectionBinder.Bind<ILetterQuestModel>()
                .To<Implementation.LetterQuestModel>()
                .ToSingleton()
                .CrossContext();

            injectionBinder.Bind<ILettersBonusModel>()
                .To<Implementation.LettersBonusModel>()
                .ToSingleton()
                .CrossContext();


            commandBinder.Bind<OnWordClaimedSignal>()
                .To<ClaimWordRewardCommand>();

            commandBinder.Bind<OnLettersBonusCollectedSignal>()
                .To<OpenLetterBonusWindowCommand>();

            // GetBinding looks up the ad-complete binding instead of creating a new one, and both
            // ad commands are chained onto it. Each command checks the ad's placement and result
            // itself, so only the matching command acts.
            commandBinder.GetBinding<OnAdCompleteSignal>()
                .To<OnFreeLetterAdCommand>()
                .To<OnSpeedItUpAdCommand>();

            commandBinder.GetBinding<GameEndSignal>()
                .To<ShowLettersOnEndCommand>();
        }
    }
}
