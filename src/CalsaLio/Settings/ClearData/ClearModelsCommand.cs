using CalsaLio.Challenges.API.Models;
using CalsaLio.Score;
using CalsaLio.Strange;

namespace CalsaLio.Settings.ClearData
{
    /// <summary>
    /// Brings the models that show or cache saved data in line with the cleared prefs.
    /// </summary>
    public class ClearModelsCommand : HCommand
    {
        [Inject] private IScoreModel score;
        [Inject] private IChallengesModel challengesModel;

        public override void Execute()
        {
            score.CurrentScore = 0;
            score.OnBestScoreChange.Dispatch(score.BestScore);
            // Init reloads the completed challenges from the now empty prefs.
            challengesModel.Init();
        }
    }
}
