/*
 * BestScoreView subclass giving the gameplay best-score label its own type for mediator binding.
 */
using CalsaLio.Score;

namespace CalsaLio.GameplayUI.Score
{
    public class GameplayBestScoreView : BestScoreView
    {
    }
}
