using CalsaLio.Auth;
using CalsaLio.Database;
using CalsaLio.Strange;

namespace CalsaLio.Settings.ClearData
{
    /// <summary>
    /// Removes the player's entry from the database and signs out.
    /// </summary>
    public class ClearFirebaseCommand : HCommand
    {
        [Inject] private IAuthService auth;

        public override void Execute()
        {
            if (auth.UserID != null)
            {
                DB.Leaderboard.Score(auth.UserID).Parent.RemoveValueAsync();
            }

            auth.SignOut();
        }
    }
}
