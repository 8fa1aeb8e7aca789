// Stand-in for the Firebase app, Firebase Authentication (anonymous sign-in always succeeds) and Firebase.Extensions.
using System;
using System.Threading.Tasks;

namespace Firebase
{
    public sealed class FirebaseApp
    {
        private static FirebaseApp app;

        public static FirebaseApp Create() => app ??= new FirebaseApp();
    }
}

namespace Firebase.Auth
{
    public class FirebaseUser
    {
        internal FirebaseUser(string userId) => UserId = userId;

        public string UserId { get; }
    }

    public sealed class FirebaseAuth
    {
        public static FirebaseAuth DefaultInstance { get; } = new FirebaseAuth();

        private FirebaseUser currentUser;

        public Task<FirebaseUser> SignInAnonymouslyAsync()
        {
            currentUser = new FirebaseUser(Guid.NewGuid().ToString("N"));
            return Task.FromResult(currentUser);
        }

        public void SignOut() => currentUser = null;
    }
}

namespace Firebase.Extensions
{
    public static class TaskExtension
    {
        // Tasks of the stand-ins complete at once, so the continuation runs in the caller, on the main thread.
        public static Task ContinueWithOnMainThread<T>(this Task<T> task, Action<Task<T>> continuation)
        {
            continuation(task);
            return Task.CompletedTask;
        }
    }
}
