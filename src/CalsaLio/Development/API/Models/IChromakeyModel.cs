/*
 * Contract for a chroma-key background: a colour and a switch that turns it on or off.
 */
using UnityEngine;

namespace CalsaLio.Development.API.Models
{
    public interface IChromakeyModel
    {
        Color Color { get; set; }
        bool IsEnabled { get; set; }
    }
}
