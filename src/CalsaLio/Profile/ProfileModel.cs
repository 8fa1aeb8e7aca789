using CalsaLio.Profile.Avatars;
using CalsaLio.Utils.PlayerPrefs;
using JetBrains.Annotations;
using UnityEngine;

namespace CalsaLio.Profile
{
    /// <summary>
    /// The player's nickname and avatar, kept in PlayerPrefs.
    /// </summary>
    [UsedImplicitly]
    public class ProfileModel : IProfileModel
    {
        private const string KEY_BASE = "CalsaLio.Profile.";

        [Inject]
        private AvatarsFactory avatarsFactory;

        private readonly StringPP nickname = new StringPP(KEY_BASE + "nickname");
        private readonly IntPP avatar = new IntPP(KEY_BASE + "avatar");

        public string Nickname => nickname.Value;
        public int Avatar => avatar.Value;

        /// <summary>
        /// The first launch gets a generated nickname and a random avatar.
        /// </summary>
        public void Init()
        {
            if (!string.IsNullOrEmpty(nickname.Value))
            {
                return;
            }

            nickname.Value = "Player" + Random.Range(1000, 10000);
            // The factory is null when the scene holds none.
            avatar.Value = avatarsFactory == null ? 0 : Random.Range(0, avatarsFactory.Count);
        }
    }
}
