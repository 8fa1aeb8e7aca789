/*
 * Each time the window is shown, it asks the database for the top entriesCount players. When the
 * result arrives on the main thread, it builds one row per record under rowsParent and numbers the
 * places from 1.
 */
using System.Linq;
using CalsaLio.Database;
using CalsaLio.Firebase.Data;
using CalsaLio.Profile.Avatars;
using CalsaLio.Windows;
using Firebase.Database;
using Firebase.Extensions;
using UnityEngine;

namespace CalsaLio.Leaderboards
{
    /// <summary>
    /// Lists the top players, highest score first, each time it is shown.
    /// </summary>
    public class LeaderboardWindow : Window
    {
        [SerializeField]
        private int entriesCount = 10;
        [SerializeField]
        private LeaderboardRow rowPrefab;
        [SerializeField]
        private Transform rowsParent;

        protected override void OnShow()
        {
            base.OnShow();
            // ContinueWithOnMainThread keeps row creation on Unity's main thread, where
            // Instantiate has to run.
            DB.Leaderboard.TopPlayers(entriesCount).GetValueAsync()
                .ContinueWithOnMainThread(task => ShowPlayers(task.Result));
        }

        /// <summary>
        /// The query gives the highest scores lowest first.
        /// </summary>
        private void ShowPlayers(DataSnapshot topPlayers)
        {
            var avatars = FindObjectOfType<AvatarsFactory>();
            // For example, children with scores 40, 70 and 90 reverse to 90, 70, 40, so place 1
            // shows 90.
            var records = topPlayers.Children.Select(player => new LeaderboardRecord(player)).Reverse().ToList();
            for (int i = 0; i < records.Count; i++)
            {
                Instantiate(rowPrefab, rowsParent).SetRecord(i + 1, records[i], avatars);
            }
        }
    }
}
