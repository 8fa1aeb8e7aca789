// Stand-in for the platform's in-app store: it answers unpaid.
namespace CalsaLio.Purchases
{
    public class StoreService : IStoreService
    {
        public bool IsPurchased(string productId)
        {
            return false;
        }
    }
}
