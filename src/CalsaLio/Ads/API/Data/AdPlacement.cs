/*
 * Names each place in the game where an ad can show, from banner to custom.
 */
namespace CalsaLio.Ads.API.Data
{
    public enum AdPlacement
    {
        Banner,
        Restart,
        Death,
        Continue,
        Currency,
        FreeLetter,
        SpeedUpWordTimer,
        Custom
    }
}
