/*
 * Builds Firebase Realtime Database references for leaderboard entries. Each entry is stored at
 * Leaderboards/<game name from bundle id>/<uid>, with Score, Nickname and Avatar children. Every
 * accessor resolves the path from the current HFirebaseDatabase instance on each call rather than
 * caching it.
 */
using Firebase.Database;
using CalsaLio.Firebase;
using CalsaLio.Utils;

namespace CalsaLio.Database
{
    /// <summary>
    /// Refers to the specific part of Firebase Database tree.
    /// This tree part does not exist until we upload something there.
    /// </summary>
    public static class DB
    {
        public static DatabaseReference Root => HFirebaseDatabase.Instance.RootReference;

        public static class Leaderboard
        {
            private const string LEADERBOARDS = "Leaderboards";

            public const string SCORE = "Score";
            public const string NICKNAME = "Nickname";
            public const string AVATAR = "Avatar";

            /// <summary>
            /// The per-game node; each player entry is a direct child keyed by uid, which is what
            /// TopPlayers orders.
            /// </summary>
            private static DatabaseReference Self()
            {
                return Root
                    .Child(LEADERBOARDS)
                    .Child(GameName.FromBundleID);
            }

            private static DatabaseReference User(string uid)
            {
                return Self().Child(uid);
            }

            public static DatabaseReference Score(string uid)
            {
                return User(uid).Child(SCORE);
            }

            public static DatabaseReference Nickname(string uid)
            {
                return User(uid).Child(NICKNAME);
            }

            public static DatabaseReference Avatar(string uid)
            {
                return User(uid).Child(AVATAR);
            }

            /// <summary>
            /// Firebase orders ascending, so LimitToLast keeps the entriesCount highest scores,
            /// delivered lowest first; callers wanting a top-down list must reverse them.
            /// </summary>
            public static Query TopPlayers(int entriesCount)
            {
                return Self().OrderByChild(SCORE).LimitToLast(entriesCount);
            }
        }
    }
}
