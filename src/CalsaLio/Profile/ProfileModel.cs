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
        private NicknameChangedSignal nicknameChanged;
        [Inject]
        private AvatarChangedSignal avatarChanged;
        [Inject]
        private AvatarsFactory avatarsFactory;

        private readonly StringPP nickname = new StringPP(KEY_BASE + "nickname");
        private readonly IntPP avatar = new IntPP(KEY_BASE + "avatar");

        public string Nickname
        {
            get => nickname.Value;
            set
            {
                nickname.Value = value;
                nicknameChanged.Dispatch();
            }
        }

        public int Avatar
        {
            get => avatar.Value;
            set
            {
                avatar.Value = value;
                avatarChanged.Dispatch();
            }
        }

        /// <summary>
        /// The first launch gets a generated nickname and a random avatar. That is no change by the
        /// player, so nothing is dispatched.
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
