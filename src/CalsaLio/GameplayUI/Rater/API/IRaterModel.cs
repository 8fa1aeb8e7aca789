/*
 * Says whether the rate button may show, and opens the rating page.
 */
namespace CalsaLio.GameplayUI.Rater.API
{
    public interface IRaterModel
    {
        bool CanShowRaterButton();
        void OpenRatingPage();
    }
}
