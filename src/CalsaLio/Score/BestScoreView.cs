using CalsaLio.GameplayUI.Score;

namespace CalsaLio.Score
{
    /// <summary>
    /// Shows the best score as a whole number.
    /// </summary>
    public class BestScoreView : ScoreView
    {
        public void SetScore(int score)
        {
            SetText(score.ToString());
        }
    }
}
