/*
 * Pairs the current-score and gameplay best-score views with their mediators for the gameplay UI
 * context.
 */
using CalsaLio.Strange;

namespace CalsaLio.GameplayUI.Score
{
    public class BindScoreViewsCommand : HBindCommand
    {
        public override void Execute()
        {
            mediationBinder.BindView<CurrentScoreView>().ToMediator<CurrentScoreMediator>();
            mediationBinder.BindView<GameplayBestScoreView>().ToMediator<GameplayBestScoreMediator>();
        }
    }
}
