/*
 * Fills the challenges window with one item button per challenge id, placed under the window's
 * scroll content. With no ids the list stays empty.
 */
using CalsaLio.Challenges.API.Models;
using CalsaLio.Windows.Factory;
using UnityEngine;

namespace CalsaLio.Challenges.Implementation.View {
    /// <summary>
    /// Adds one numbered item per challenge, in config order, numbered from 1.
    /// </summary>
    public class ChallengesWindowConstructor : IWindowConstructor<ChallengesWindow> {
        [Inject] private IChallengesModel challengesModel;

        public void Construct(ChallengesWindow window) {
            foreach (string challengeId in challengesModel.GetChallengesIds()) {
                ChallengeItemButton item = Object.Instantiate(window.itemButtonPrefab, window.scrollContentTransform);
                // Index is zero-based, so the challenge at Index 0 is labelled 1 and the one at
                // Index 4 is labelled 5.
                item.Initialize(challengeId, challengesModel.GetChallenge(challengeId).Index + 1);
            }
        }
    }
}
