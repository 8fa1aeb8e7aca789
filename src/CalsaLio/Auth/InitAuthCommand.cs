/*
 * Prepares the auth service; sign-in and sign-out depend on it.
 */
using CalsaLio.Strange;

namespace CalsaLio.Auth
{
    public class InitAuthCommand : HCommand
    {
        [Inject]
        private IAuthService auth;

        public override void Execute()
        {
            auth.Init();
        }
    }
}
