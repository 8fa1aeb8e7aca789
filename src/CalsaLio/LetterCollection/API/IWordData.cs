/*
 * The current word: the letters collected toward it, its cooldown and progress, and whether it can
 * be claimed or its wait skipped.
 */
namespace CalsaLio.LetterCollection.API
{
    public interface IWordData
    {
        /// <summary>
        /// Seconds left until the next word.
        /// </summary>
        int TimeUntil { get; }
        string CurrentWord { get; }
        string CollectedString { get; set; }
        float LoadingProgress { get; }
        bool IsClaimAvailable { get; }
        bool IsTimerBoostEnabled { get; }
        bool IsWordActive { get; }

        bool TryClaimWord();
        void Refresh();
        void SkipWordTime();
    }
}
