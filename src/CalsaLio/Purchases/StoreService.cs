// Stand-in for the platform's in-app store: it answers unpaid; only a test's own SetPurchased call says otherwise.
using System.Collections.Generic;

namespace CalsaLio.Purchases
{
    public class StoreService : IStoreService
    {
        private static readonly HashSet<string> purchased = new HashSet<string>();

        public static void SetPurchased(string productId)
        {
            purchased.Add(productId);
        }

        public bool IsPurchased(string productId)
        {
            return purchased.Contains(productId);
        }
    }
}
