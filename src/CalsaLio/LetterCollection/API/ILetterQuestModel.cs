/*
 * Entry point of the letter quest: it gives and collects letters, claims the finished word, and
 * exposes the word and letter state.
 */
namespace CalsaLio.LetterCollection.API
{
    public interface ILetterQuestModel
    {
        bool IsEnabled { get; }
        bool WasActivated { get; }
        IWordData WordData { get; }
        ILetterData LetterData { get; }

        void Init();
        bool TryGetLetter(out char letter, bool force = false);
        void CollectLetter(char letter, bool ignoreGameplayCount = false);
        void ClaimWord();
    }
}
