/*
 * Serializable pairing of a placement with its per-platform ad unit IDs. ID returns the Android ID
 * on Android players and the iOS ID on iPhone players. On any other platform, including the
 * editor, it returns an empty string.
 */
using System;
using CalsaLio.Ads.API.Data;
using UnityEngine;

namespace CalsaLio.Ads.Implementation.Configs
{
    [Serializable]
    public class AdPlacementData
    {
        [SerializeField] private AdPlacement placement;
        [SerializeField] private string androidID;
        [SerializeField] private string iOSID;

        public AdPlacement Placement => placement;

        public string ID
        {
            get
            {
                switch (Application.platform)
                {
                    case RuntimePlatform.Android:
                        return androidID;
                    case RuntimePlatform.IPhonePlayer:
                        return iOSID;
                }

                return string.Empty;
            }
        }
    }
}
