namespace CalsaLio.GameplayUI.Rater.API
{
    public interface IRaterModel
    {
        bool IsRated { get; set; }
        bool CanShowRaterButton();
        void OpenRatingPage();
    }
}
