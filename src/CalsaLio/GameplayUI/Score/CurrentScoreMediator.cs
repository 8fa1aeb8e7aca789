/*
 * Shows the running score: it adds score-change updates on top of the base visibility rules and
 * picks the score entry from the visibility config.
 */
using CalsaLio.GameplayUI.Config;
using CalsaLio.Score;
using UnityEngine.Events;

namespace CalsaLio.GameplayUI.Score
{
    public class CurrentScoreMediator : ScoreVisibilityMediator<CurrentScoreView>
    {
        [Inject]
        private IScoreModel score;

        public override void OnRegister()
        {
            base.OnRegister();

            score.OnCurrentScoreChange.AddListener(View.SetScore);

            // Sets the value at once instead of waiting for the next change event.
            View.SetScore(score.CurrentScore);
        }

        protected override void OnConfigChanged(GameplayUIVisibilityConfig config)
        {
            visibilityData = config.ScoreVisibilityData;
        }

        public override void OnRemove()
        {
            base.OnRemove();

            score.OnCurrentScoreChange.RemoveListener(View.SetScore);
        }
    }
}
