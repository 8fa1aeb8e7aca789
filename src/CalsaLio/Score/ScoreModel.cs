/*
 * Keeps the current score in memory and the best score in PlayerPrefs. It dispatches a signal on
 * every set of the current score and on each new best.
 */
using CalsaLio.Strange;
using CalsaLio.Utils.PlayerPrefs;
using JetBrains.Annotations;

namespace CalsaLio.Score
{
    [UsedImplicitly]
    public class ScoreModel : IScoreModel
    {
        private readonly IntPP bestScore = new IntPP("CalsaLio.Score.bestScore");
        private int currentScore;

        public HSignal<int> OnCurrentScoreChange { get; } = new HSignal<int>();
        public HSignal<int> OnBestScoreChange { get; } = new HSignal<int>();

        public int BestScore => bestScore.Value;

        public int CurrentScore
        {
            get => currentScore;
            set
            {
                currentScore = value;
                // Dispatches even when the new value equals the old one.
                OnCurrentScoreChange.Dispatch(value);
            }
        }

        public void UpdateBestScore()
        {
            // The test is strictly greater. With a best of 50, a current score of 50 changes
            // nothing and sends nothing, while 60 stores 60 and dispatches 60.
            if (currentScore > BestScore)
            {
                bestScore.Value = currentScore;
                OnBestScoreChange.Dispatch(currentScore);
            }
        }
    }
}
