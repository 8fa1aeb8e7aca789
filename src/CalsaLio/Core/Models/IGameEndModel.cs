/*
 * Contract for ending a game with an optional reason and counting deaths during gameplay.
 */
namespace CalsaLio.Core.Models
{
    public interface IGameEndModel
    {
        string DeathReason { get; }
        int DeathsDuringGameplayCount { get; set; }
        void TryEndGame(string reason = null);
    }
}
