/*
 * Letters button view that shows either a text label or the word timer, never both at once. It
 * lets its mediator set the label and tint the button's own graphic.
 */
#region Usings

using CalsaLio.Utils.UI;
using CalsaLio.Strange;
using UnityEngine;
using UnityEngine.UI;

#endregion

namespace CalsaLio.LetterCollection.Implementation.View.Buttons
{
    public class LettersButton : HButton
    {
        [SerializeField]
        private Text text;
        [SerializeField]
        private TimerField wordTimer;
        
        public TimerField WordTimer => wordTimer;

        public void SetText(string txt)
        {
            text.text = txt;
        }

        public void EnableCollectedInfo(bool isEnabled)
        {
            text.gameObject.SetActive(isEnabled);
            wordTimer.gameObject.SetActive(!isEnabled);
        }

        public void SetColor(Color color)
        {
            // Uses the Graphic component on the same object, such as an Image or a Text, as the
            // target of the tint.
            var image = GetComponent<Graphic>();
            image.color = color;
        }
    }
}
