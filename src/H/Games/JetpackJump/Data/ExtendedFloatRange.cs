/*
 * Piecewise-linear lookup: for a key such as the score, interpolates between stored key/value
 * points, holds the first and last values outside their range, and returns 0 when empty.
 */
using System.Linq;
using UnityEngine;

namespace H.Games.JetpackJump.Data
{
    [System.Serializable]
    public class ExtendedFloatRange
    {
        [SerializeField] TwoFloatDigits[] resultFloat;

        public ExtendedFloatRange()
        {
            resultFloat = new TwoFloatDigits[0];
        }

        public float GetValue(float userKeyValue)
        {
            if (resultFloat.Length <= 0)
                return 0;

            var firstItem = resultFloat.First();

            if (userKeyValue < firstItem.key)
                return firstItem.value;

            for (int i = 1; i < resultFloat.Length; i++)
            {
                var item = resultFloat[i];
                if (userKeyValue < item.key)
                {
                    TwoFloatDigits prevItem = resultFloat[i - 1];
                    // This is reached only when prevItem.key ≤ userKeyValue < item.key, so the
                    // divisor is positive; points (0,5) and (100,15) at 40 give t 0.4 and a result
                    // of 9.
                    float t = (userKeyValue - prevItem.key) / (item.key - prevItem.key);
                    return Mathf.Lerp(prevItem.value, item.value, t);
                }
            }

            return resultFloat.Last().value;
        }
    }
}
