using UnityEngine.Events;

namespace CalsaLio.GameplayUI.CrossPromo.API
{
    /// <summary>
    /// The promoted game for the promo button: whether it is ready, and moving on once it was seen.
    /// </summary>
    public interface ICrossPromo
    {
        event UnityAction<CrossPromoGame> OnLoaded;
        CrossPromoGame GameData { get; }
        bool IsReady();
        void SetWatched();
    }
}
