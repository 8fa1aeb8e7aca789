/*
 * Reads one leaderboard entry's nickname, score and avatar index out of its database snapshot.
 */
using System;
using CalsaLio.Database;
using Firebase.Database;

namespace CalsaLio.Firebase.Data
{
    /// <summary>
    /// One player's entry under DB.Leaderboard, read from its snapshot.
    /// </summary>
    public class LeaderboardRecord
    {
        public readonly string Nickname;
        public readonly int Score;
        public readonly int Avatar;

        public LeaderboardRecord(DataSnapshot snapshot)
        {
            Nickname = (string)snapshot.Child(DB.Leaderboard.NICKNAME).Value;
            // Convert.ToInt32 takes the stored number whatever its boxed numeric type, and turns a
            // null value into 0.
            Score = Convert.ToInt32(snapshot.Child(DB.Leaderboard.SCORE).Value);
            Avatar = Convert.ToInt32(snapshot.Child(DB.Leaderboard.AVATAR).Value);
        }
    }
}
