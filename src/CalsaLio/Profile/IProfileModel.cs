namespace CalsaLio.Profile
{
    public interface IProfileModel
    {
        string Nickname { get; }
        /// <summary>
        /// Index into AvatarsFactory.
        /// </summary>
        int Avatar { get; }

        void Init();
    }
}
