using CalsaLio.Strange;

namespace CalsaLio.Config
{
    /// <summary>
    /// Loads and validates the configs and records the fetch time.
    /// </summary>
    public class InitConfigCommand : HCommand
    {
        [Inject] private IConfigService configService;

        public override void Execute()
        {
            configService.Init();
        }
    }
}
