/*
 * Window type opened by the about button; it adds nothing to Window.
 */
using CalsaLio.Windows;

namespace CalsaLio.Settings.About
{
    public class AboutWindow : Window
    {
    }
}
