/*
 * Marker HButton subclass; its behaviour comes entirely from QuitButtonMediator.
 */
using CalsaLio.Strange;

namespace CalsaLio.GameplayUI
{
    public class QuitButton : HButton
    {
    }
}
