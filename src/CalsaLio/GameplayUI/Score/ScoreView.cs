/*
 * Text view whose Show and Hide only activate or deactivate its game object, as the visibility
 * mediator requires.
 */
using CalsaLio.Strange;

namespace CalsaLio.GameplayUI.Score
{
    public class ScoreView : HText
    {
        public void Show()
        {
            gameObject.SetActive(true);
        }

        public void Hide()
        {
            gameObject.SetActive(false);
        }
    }
}
