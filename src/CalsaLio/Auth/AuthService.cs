/*
 * Wraps Firebase authentication. Init takes the default instance, and anonymous sign-in records
 * the user id and provider only on success. Sign-out resets both to the offline state. The sign-in
 * callback runs on Unity's main thread either way.
 */
using Firebase.Auth;
using Firebase.Extensions;
using JetBrains.Annotations;
using UnityEngine.Events;

namespace CalsaLio.Auth
{
    /// <summary>
    /// The player's account on Firebase's sign-in service.
    /// </summary>
    [UsedImplicitly]
    public class AuthService : IAuthService
    {
        private const string OFFLINE = "offline";
        private const string ANONYMOUS = "anonymous";

        private FirebaseAuth auth;

        public string UserID { get; private set; }
        public string CurrentAuthProvider { get; private set; } = OFFLINE;

        public void Init()
        {
            // Must run before sign-in or sign-out, since both use this instance.
            auth = FirebaseAuth.DefaultInstance;
        }

        public void SignInAnonymously(UnityAction onDone)
        {
            auth.SignInAnonymouslyAsync().ContinueWithOnMainThread(task =>
            {
                // A faulted or cancelled task leaves the previous id and provider untouched, so a
                // failed retry keeps any earlier sign-in.
                if (!task.IsFaulted && !task.IsCanceled)
                {
                    UserID = task.Result.UserId;
                    CurrentAuthProvider = ANONYMOUS;
                }
                onDone();
            });
        }

        public void SignOut()
        {
            auth.SignOut();
            UserID = null;
            CurrentAuthProvider = OFFLINE;
        }
    }
}
