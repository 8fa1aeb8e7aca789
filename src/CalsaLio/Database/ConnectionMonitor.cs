using Firebase.Database;
using CalsaLio.Firebase;
using UnityEngine;

namespace CalsaLio.Database
{
    /// <summary>
    /// Checks connection to Firebase
    /// </summary>
    public static class ConnectionMonitor
    {
        /// <summary>
        /// Returns 'true' if connected to Firebase. Use only after Start().
        /// </summary>
        public static bool IsConnected => isConnected;

        /// <summary>
        /// Stays false until the first value arrives from Firebase.
        /// </summary>
        private static bool isConnected;

        /// <summary>
        /// Starts the monitor.
        /// </summary>
        public static void Start()
        {
            // ".info/connected" is the Firebase special path that reports client connection state.
            // Calling Start twice subscribes the handler twice.
            var reference = CalsaLio.Firebase.HFirebaseDatabase.Instance.GetReference(".info/connected");
            reference.ValueChanged += OnValueChanged;
        }

        private static void OnValueChanged(object sender, ValueChangedEventArgs args)
        {
            // Firebase reports this value as a bool.
            isConnected = (bool)args.Snapshot.Value;
            Debug.LogFormat("[{0}] Status: {1}.", nameof(ConnectionMonitor), isConnected ? "online" : "offline");
        }
    }
}
