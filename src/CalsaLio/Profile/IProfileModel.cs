namespace CalsaLio.Profile
{
    public interface IProfileModel
    {
        /// <summary>
        /// Setting it dispatches NicknameChangedSignal.
        /// </summary>
        string Nickname { get; set; }
        /// <summary>
        /// Index into AvatarsFactory; setting it dispatches AvatarChangedSignal.
        /// </summary>
        int Avatar { get; set; }

        void Init();
    }
}
