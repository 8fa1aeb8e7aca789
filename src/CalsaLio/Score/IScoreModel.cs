using CalsaLio.Strange;

namespace CalsaLio.Score
{
    public interface IScoreModel
    {
        /// <summary>
        /// Set from HApi.Gameplay.SetCurrentScore; each set dispatches OnCurrentScoreChange.
        /// </summary>
        int CurrentScore { get; set; }
        int BestScore { get; }
        HSignal<int> OnCurrentScoreChange { get; }
        HSignal<int> OnBestScoreChange { get; }

        /// <summary>
        /// Raises the saved best score to the current score when it is higher.
        /// </summary>
        void UpdateBestScore();
    }
}
