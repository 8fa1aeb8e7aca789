/*
 * Wraps the default Firebase database in a static Instance that Create sets, so Instance stays
 * null until Create has run.
 */
using Firebase.Database;

namespace CalsaLio.Firebase
{
    /// <summary>
    /// The game's database, there once CreateFirebaseAppCommand has run.
    /// </summary>
    public class HFirebaseDatabase
    {
        public static HFirebaseDatabase Instance { get; private set; }

        private readonly FirebaseDatabase database;

        private HFirebaseDatabase(FirebaseDatabase database)
        {
            this.database = database;
        }

        public DatabaseReference RootReference => database.RootReference;

        /// <summary>
        /// The path is taken relative to the database root.
        /// </summary>
        public DatabaseReference GetReference(string path)
        {
            return database.GetReference(path);
        }

        public static void Create()
        {
            // Each call replaces Instance with a new wrapper over
            // FirebaseDatabase.DefaultInstance.
            Instance = new HFirebaseDatabase(FirebaseDatabase.DefaultInstance);
        }
    }
}
