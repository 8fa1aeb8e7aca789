/*
 * Score label that writes the integer score with no decimals.
 */
namespace CalsaLio.GameplayUI.Score
{
	public class CurrentScoreView : ScoreView
	{
		public void SetScore(int score)
		{
			SetText(score.ToString("0"));
		}
	}
}
