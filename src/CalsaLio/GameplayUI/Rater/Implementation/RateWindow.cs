/*
 * Window subclass adding no members; its behaviour is all inherited from Window.
 */
using CalsaLio.Windows;

namespace CalsaLio.GameplayUI.Rater.Implementation
{
    public class RateWindow : Window
    {
    }
}
