/*
 * Binds IStoreService to one shared StoreService, visible across contexts, for
 * InitPurchasesCommand to query.
 */
using CalsaLio.Strange;

namespace CalsaLio.Purchases.Commands
{
    public class BindPurchasesCommand : HBindCommand
    {
        public override void Execute()
        {
            injectionBinder.Bind<IStoreService>().To<StoreService>().ToSingleton().CrossContext();
        }
    }
}
