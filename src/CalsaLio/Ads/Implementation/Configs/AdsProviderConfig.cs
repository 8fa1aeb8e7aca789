using System;
using CalsaLio.Ads.API.Data;
using UnityEngine;

namespace CalsaLio.Ads.Implementation.Configs
{
    /// <summary>
    /// One ad provider's ad unit per placement.
    /// </summary>
    [Serializable]
    public class AdsProviderConfig
    {
        [SerializeField] private AdPlacementData[] placements;

        public AdPlacementData[] Placements => placements;

        /// <summary>
        /// The ad unit of the placement on this platform, or null when the placement has none.
        /// </summary>
        public string GetID(AdPlacement placement)
        {
            foreach (AdPlacementData data in placements)
            {
                if (data.Placement == placement && !string.IsNullOrEmpty(data.ID))
                {
                    return data.ID;
                }
            }

            return null;
        }
    }
}
