/*
 * Four states of a game: not started, started, paused and ended.
 */
namespace H.Games.JetpackJump.Game
{
    public enum GameState
    {
        NotStarted,
        Started,
        Paused,
        End
    }
}
