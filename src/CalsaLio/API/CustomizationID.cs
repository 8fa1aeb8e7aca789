using System;

namespace CalsaLio.API
{
    /// <summary>
    /// Names one customization item: its category and its item within it.
    /// </summary>
    [Serializable]
    public struct CustomizationID
    {
        public int categoryID;
        public int itemID;
    }
}
