/*
 * Groups pickups made close together into one combo. Each pickup adds the configured points to a
 * running total and restarts the timer. Unpaused time counts the timer down, and when it runs out
 * the label animates away and credits the total to the score. For example, with one point per
 * pickup, three quick pickups show +1, +2 and +3, and then 3 is added. On death, the total is
 * credited at once.
 */
using H.Games.JetpackJump.Gameconfig;
using H.Games.JetpackJump.Scripts.Utils;
using CalsaLio.API;
using UnityEngine;

namespace H.Games.JetpackJump.Game
{
    public class PointComboCounter : Singleton<PointComboCounter>
    {
        [SerializeField]
        private float comboTimeLength;

        [SerializeField]
        private ComboLabel comoLabel;

        private float comboTime;
        private int points;
        private float bonusPoints;
        private ComboLabel currentCombo;

        void Awake()
        {
            // The config value is truncated to an int each time it is added.
            bonusPoints = HApi.Utils.GetConfig<JetpackJumpCustomConfig>().pointsObstacle;
        }

        public void PointCollected()
        {
            if (currentCombo == null)
            {
                // A new label is created only when there is no combo running.
                currentCombo = Instantiate<ComboLabel>(comoLabel, transform);
                currentCombo.Show();
            }

            comboTime = comboTimeLength;
            points += (int)bonusPoints;
            currentCombo.IncreaseCombo(points);
        }

        private void Update()
        {
            if (!GameController.IsGamePaused())
            {
                if (comboTime > 0)
                {
                    comboTime -= Time.deltaTime;
                } else
                {
                    // This is reached every frame once the timer has expired, but the guard makes
                    // it do nothing when there is no combo left.
                    HideCombo();
                }
            }
        }

        public void OnDeath()
        {
            // The label is dropped and the total zeroed, so the same points cannot be credited
            // twice.
            if(currentCombo != null && points != 0)
            {
                currentCombo.Collect(points);
                currentCombo = null;
                points = 0;
            }
        }

        private void HideCombo()
        {
            if (currentCombo != null && points != 0)
            {
                currentCombo.Hide(points);
                currentCombo = null;
                points = 0;
            }
        }
    }
}
