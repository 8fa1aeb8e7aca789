/*
 * Read-only record of the placement and provider of an ad, passed with show and click signals.
 */
namespace CalsaLio.Ads.API.Data
{
    public class AdShowData
    {
        public readonly AdPlacement placement;
        public readonly string provider;

        public AdShowData(AdPlacement placement, string provider)
        {
            this.placement = placement;
            this.provider = provider;
        }
    }
}
