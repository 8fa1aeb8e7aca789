using CalsaLio.Leaderboards;
using CalsaLio.Strange;
using UnityEngine;

namespace CalsaLio.Auth
{
    /// <summary>
    /// Signs in anonymously. The launch does not wait: the player stays offline until it succeeds.
    /// Then the leaderboard starts keeping the player's entry.
    /// </summary>
    public class SignInAuthCommand : HCommand
    {
        [Inject]
        private IAuthService auth;
        [Inject]
        private LeaderboardModel leaderboard;

        public override void Execute()
        {
            auth.SignInAnonymously(OnSignInDone);
        }

        private void OnSignInDone()
        {
            Debug.LogFormat("[{0}] Auth provider: {1}.", nameof(SignInAuthCommand), auth.CurrentAuthProvider);
            leaderboard.Init();
        }
    }
}
