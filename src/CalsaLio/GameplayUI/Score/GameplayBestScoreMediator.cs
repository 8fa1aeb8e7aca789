/*
 * Same pattern as the current-score mediator but for the best score: it follows best-score changes
 * and uses the best-score entry of the visibility config.
 */
using CalsaLio.GameplayUI.Config;
using CalsaLio.Score;

namespace CalsaLio.GameplayUI.Score
{
    public class GameplayBestScoreMediator : ScoreVisibilityMediator<GameplayBestScoreView>
    {
        [Inject]
        private IScoreModel score;

        public override void OnRegister()
        {
            base.OnRegister();

            score.OnBestScoreChange.AddListener(View.SetScore);

            // Shows the stored best score at once instead of waiting for a change event.
            View.SetScore(score.BestScore);
        }

        protected override void OnConfigChanged(GameplayUIVisibilityConfig config)
        {
            visibilityData = config.BestScoreVisibilityData;

        }

        public override void OnRemove()
        {
            base.OnRemove();

            score.OnBestScoreChange.RemoveListener(View.SetScore);
        }
    }
}
