/*
 * Text view for the FPS counter that flips its own active state on ToggleActive.
 */
using CalsaLio.Strange;

namespace CalsaLio.Development.Implementation.FPS
{
    public class FPSCounterText : HText
    {
        public void ToggleActive()
        {
            gameObject.SetActive(!gameObject.activeSelf);
        }
    }
}
