/*
 * Exposes the local time the configs were last loaded, as text.
 */
namespace CalsaLio.Config
{
    public interface ILastConfigFetchTime
    {
        string Value { get; }
    }
}
