/*
 * Registers the config-change signal and ConfigService as cross-context singletons, so every
 * context that injects them shares one instance of each.
 */
using CalsaLio.Strange;

namespace CalsaLio.Config
{
    public class BindConfigCommand : HBindCommand
    {
        public override void Execute()
        {
            injectionBinder.Bind<OnConfigChangeSignal>().ToSingleton().CrossContext();
            // One service answers both interfaces.
            injectionBinder.Bind<IConfigService>()
                .Bind<ILastConfigFetchTime>()
                .To<ConfigService>()
                .ToSingleton()
                .CrossContext();
        }
    }
}
