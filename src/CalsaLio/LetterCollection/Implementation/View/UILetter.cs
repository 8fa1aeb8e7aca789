/*
 * One letter tile with a background image, a letter text, a shadow text and an optional shine
 * image. In placeholder mode the tile shows no letter. EnablePlaceholder(true) writes a space and
 * then sets the flag, and OnEnable hides both texts while the flag is set. Writing any letter
 * through SetLetter clears placeholder mode.
 */
using UnityEngine;
using UnityEngine.UI;

namespace CalsaLio.LetterCollection.Implementation.View
{
    public class UILetter : MonoBehaviour
    {
        [SerializeField] protected Image image;
        [SerializeField] protected Text letterText;
        [SerializeField] protected Text letterShadowText;
        [SerializeField] protected Image shining;
        
        private bool isPlaceholder;
        
        public void SetLetter(char letter)
        {
            UpdateText(letterText, letter);
            UpdateText(letterShadowText, letter);
        }

        public void SetBackgroundColor(Color value)
        {
            if (image != null)
            {
                image.color = value;
            }
        }

        public void SetLetterColor(Color value)
        {
            if (letterText != null)
            {
                letterText.color = value;
            }
        }
        
        public void SetLetterShadowColor(Color value)
        {
            if (letterShadowText != null)
            {
                letterShadowText.color = value;
            }
        }

        public void EnablePlaceholder(bool isEnabled)
        {
            if (isEnabled)
            {
                // SetLetter must run before the flag is set, because UpdateText clears it; in this
                // order the tile ends in placeholder mode.
                SetLetter(' ');
            }
            isPlaceholder = isEnabled;
        }

        public void EnableShining(bool isEnabled)
        {
            if (shining != null)
            {
                shining.gameObject.SetActive(isEnabled);
            }
        }
        
        protected void OnEnable()
        {
            // Reapplies the placeholder state each time the tile is enabled, for example when the
            // widget takes it from the pool.
            letterText.gameObject.SetActive(!isPlaceholder);
            letterShadowText.gameObject.SetActive(!isPlaceholder);
        }

        private void UpdateText(Text text, char letter)
        {
            text.text = letter.ToString();
            // Because placeholder mode is cleared first, the text object is always activated after
            // a letter is written.
            EnablePlaceholder(false);
            text.gameObject.SetActive(!isPlaceholder);
        }
    }
}
