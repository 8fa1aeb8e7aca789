/*
 * A 2D letter pickup that shows its letter as text over a sprite background. When any 2D trigger
 * collider enters it, it reports the letter as collected and then destroys itself.
 */
#region Usings

using System.Linq;
using TMPro;
using UnityEngine;

#endregion

namespace CalsaLio.LetterCollection.Implementation.Game
{
    public class LetterGame2DAsset : LetterGameBaseAsset
    {
        [SerializeField]
        private TextMeshPro text;
        
        [SerializeField]
        private SpriteRenderer background;

        public override char Letter
        {
            // Reading returns only the first character of the text; writing replaces the text with
            // that single character.
            get => text.text.First();
            set => text.text = value.ToString();
        }

        public override Color BackgroundColor { set => background.color = value; }

        public override void Collect()
        {
            base.Collect();
            Destroy(gameObject);
        }

        protected void OnTriggerEnter2D(Collider2D other)
        {
            Collect();
        }
    }
}
