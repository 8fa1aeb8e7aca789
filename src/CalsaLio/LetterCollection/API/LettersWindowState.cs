/*
 * The two views the letters window switches between: the letter row or the timer.
 */
namespace CalsaLio.LetterCollection.API
{
    public enum LettersWindowState
    {
        Letters,
        Timer
    }
}
