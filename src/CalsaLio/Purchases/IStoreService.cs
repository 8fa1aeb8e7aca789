namespace CalsaLio.Purchases
{
    public interface IStoreService
    {
        /// <summary>
        /// Whether the player owns the product, purchased earlier on this account.
        /// </summary>
        bool IsPurchased(string productId);
    }
}
