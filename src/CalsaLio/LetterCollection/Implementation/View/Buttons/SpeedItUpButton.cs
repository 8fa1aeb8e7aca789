/*
 * Marker view type for the word-timer speed-up button; it adds no members.
 */
using CalsaLio.Strange;
using UnityEngine;

namespace CalsaLio.LetterCollection.Implementation.View.Buttons
{
    public class SpeedItUpButton : HButton
    {
    }
}
