using CalsaLio.Firebase.Data;
using CalsaLio.Profile.Avatars;
using UnityEngine;
using UnityEngine.UI;

namespace CalsaLio.Leaderboards
{
    public class LeaderboardRow : MonoBehaviour
    {
        [SerializeField]
        private Text placeText;
        [SerializeField]
        private Text nicknameText;
        [SerializeField]
        private Text scoreText;
        [SerializeField]
        private Image avatarImage;

        /// <summary>
        /// Without an avatars factory, or for an avatar it does not hold, the picture stays as it is.
        /// </summary>
        public void SetRecord(int place, LeaderboardRecord record, AvatarsFactory avatars)
        {
            placeText.text = place.ToString();
            nicknameText.text = record.Nickname;
            scoreText.text = record.Score.ToString();
            if (avatars != null && record.Avatar < avatars.Count)
            {
                avatarImage.sprite = avatars.GetAvatar(record.Avatar);
            }
        }
    }
}
