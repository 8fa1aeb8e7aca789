/*
 * A button that holds an ad placement and a result, and shows the result's text in a UI label
 * whenever a result is assigned.
 */
using CalsaLio.Ads.API.Data;
using CalsaLio.Strange;
using UnityEngine;
using UnityEngine.UI;

namespace CalsaLio.Ads.Implementation.EditorAds
{
    public class EditorAdButton : HButton
    {
        [SerializeField] private Text resultName;

        private AdResult result;

		public AdPlacement Placement { get; set; }

		public AdResult Result
        {
            get => result;

            set
            {
                result = value;
                // The label is rewritten on every assignment, even when the value has not changed.
                resultName.text = result.ToString();
            }
        }
    }
}
