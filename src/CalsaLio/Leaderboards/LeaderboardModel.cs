using CalsaLio.Auth;
using CalsaLio.Database;
using CalsaLio.Profile;
using CalsaLio.Score;
using JetBrains.Annotations;

namespace CalsaLio.Leaderboards
{
    /// <summary>
    /// Writes the signed-in player's leaderboard entry: at once, and again on each new best score
    /// while signed in.
    /// </summary>
    [UsedImplicitly]
    public class LeaderboardModel
    {
        [Inject]
        private IAuthService auth;
        [Inject]
        private IScoreModel score;
        [Inject]
        private IProfileModel profile;

        public void Init()
        {
            Submit(score.BestScore);
            score.OnBestScoreChange.AddListener(Submit);
        }

        private void Submit(int bestScore)
        {
            if (auth.UserID == null)
            {
                return;
            }

            DB.Leaderboard.Nickname(auth.UserID).SetValueAsync(profile.Nickname);
            DB.Leaderboard.Avatar(auth.UserID).SetValueAsync(profile.Avatar);
            DB.Leaderboard.Score(auth.UserID).SetValueAsync(bestScore);
        }
    }
}
