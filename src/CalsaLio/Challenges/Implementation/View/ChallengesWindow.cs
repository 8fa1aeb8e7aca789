/*
 * Challenges window view that exposes the item prefab and the scroll content parent for filling,
 * and shows a completed count.
 */
using CalsaLio.Challenges.Implementation.View.Popup;
using CalsaLio.Windows;
using TMPro;
using UnityEngine;

namespace CalsaLio.Challenges.Implementation.View {
    public class ChallengesWindow : Window {
        [SerializeField] private TMP_Text counter;
        public ChallengeItemButton itemButtonPrefab;
        public Transform scrollContentTransform;

        public void UpdateCounter(int completedChallenges, int allChallenges) {
            // Shows completed over total: 3 and 10 give "3/10".
            counter.text = $"{completedChallenges}/{allChallenges}";
        }
    }
}
