/*
 * Letter collection state: free letters, the next-letter cooldown, the index, letters taken this
 * gameplay, and checks for collecting or getting a letter.
 */
namespace CalsaLio.LetterCollection.API
{
    public interface ILetterData
    {
        bool IsFreeLetterAvailable { get; }
        int FreeLettersCount { get; set; }
        /// <summary>
        /// Seconds left until the next letter.
        /// </summary>
        int TimeUntil { get; set; }
        int Index { get; set; }
        int LettersCountDuringGameplay { get; set; }

        void Refresh();
        bool IsCollectionAvailable(char letter);
        bool IsGetAvailable(bool force);
    }
}
