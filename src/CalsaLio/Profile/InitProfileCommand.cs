/*
 * Runs the profile model's Init, which gives a first launch its nickname and avatar.
 */
using CalsaLio.Strange;

namespace CalsaLio.Profile
{
    public class InitProfileCommand : HCommand
    {
        [Inject]
        private IProfileModel profile;

        public override void Execute()
        {
            profile.Init();
        }
    }
}
