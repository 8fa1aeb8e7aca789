/*
 * Serializable entry for one customization item: its id, price and icon.
 */
using System;
using CalsaLio.API;
using UnityEngine;

namespace CalsaLio.Economy.Customization
{
    [Serializable]
    public class CustomizationItemData
    {
        public CustomizationID id;
        public int price;
        public Sprite icon;
    }
}
