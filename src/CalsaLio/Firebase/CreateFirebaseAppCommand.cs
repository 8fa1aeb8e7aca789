using CalsaLio.Strange;
using Firebase;

namespace CalsaLio.Firebase
{
    /// <summary>
    /// Creates the Firebase app, then the database on it.
    /// </summary>
    public class CreateFirebaseAppCommand : HCommand
    {
        public override void Execute()
        {
            FirebaseApp.Create();
            HFirebaseDatabase.Create();
        }
    }
}
