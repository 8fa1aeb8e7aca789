using CalsaLio.Strange;
using UnityEngine;

namespace CalsaLio.Score
{
    /// <summary>
    /// Runs at game end and writes the prefs at once, so a new best survives a crash.
    /// </summary>
    public class UpdateBestScoreCommand : HCommand
    {
        [Inject] private IScoreModel score;

        public override void Execute()
        {
            score.UpdateBestScore();
            PlayerPrefs.Save();
        }
    }
}
