/*
 * Contract for challenges: listing ids, looking one up, progress counts, and a single active
 * challenge that Start begins; Complete, Fail and Cancel take no id.
 */
using System.Collections.Generic;

namespace CalsaLio.Challenges.API.Models {
    public interface IChallengesModel {
        void Init();
        bool CanBeShown { get; }
        int AllChallengesCount { get; }
        int CompletedChallengesCount { get; }
        bool IsChallengeActive { get; }
        ChallengeData ActiveChallenge { get; }
        List<string> GetChallengesIds();
        ChallengeData GetChallenge(string challengeId);
        void Start(string challengeId);
        void Complete();
        void Fail();
        void Cancel();
        bool IsCompleted(string challengeId);
    }
}
