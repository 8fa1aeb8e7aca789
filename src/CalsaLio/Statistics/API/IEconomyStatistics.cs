namespace CalsaLio.Statistics.API
{
    public interface IEconomyStatistics
    {
        SoftCurrencyBalance SoftCurrencyBalance { get; }
        int RetentionBonusesClaimed { get; set; }
    }

    /// <summary>
    /// Soft currency added and spent in this session.
    /// </summary>
    public class SoftCurrencyBalance
    {
        public int added;
        public int spent;
    }
}
