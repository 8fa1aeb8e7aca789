namespace CalsaLio.Economy.Bonuses.Api
{
    /// <summary>
    /// A model that gives customization items as bonuses.
    /// </summary>
    public interface IBonusItemModel
    {
    }
}
