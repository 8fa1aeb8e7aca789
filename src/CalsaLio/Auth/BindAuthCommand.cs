using CalsaLio.Profile;
using CalsaLio.Strange;

namespace CalsaLio.Auth
{
    public class BindAuthCommand : HBindCommand
    {
        public override void Execute()
        {
            injectionBinder.Bind<IAuthService>().To<AuthService>().ToSingleton().CrossContext();

            // The signed-in player's profile has no bind command of its own.
            injectionBinder.Bind<NicknameChangedSignal>().ToSingleton().CrossContext();
            injectionBinder.Bind<AvatarChangedSignal>().ToSingleton().CrossContext();
        }
    }
}
