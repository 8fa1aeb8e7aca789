using UnityEngine.Events;

namespace CalsaLio.Auth
{
    public interface IAuthService
    {
        /// <summary>
        /// Null while offline.
        /// </summary>
        string UserID { get; }
        /// <summary>
        /// "offline" until a sign-in succeeds, then "anonymous".
        /// </summary>
        string CurrentAuthProvider { get; }

        void Init();
        /// <summary>
        /// Calls back when the sign-in has ended, whether it succeeded or not.
        /// </summary>
        void SignInAnonymously(UnityAction onDone);
        void SignOut();
    }
}
