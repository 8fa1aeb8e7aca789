/*
 * Contract for the dev panel: it reports whether it is shown and can show itself.
 */
namespace CalsaLio.Development.API
{
    public interface IDevButtons
    {
        bool IsActive { get; }
        void Show();
    }
}
