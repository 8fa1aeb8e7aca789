/*
 * Config asset, created from the editor's asset menu, that holds what the letter quest draws. It
 * stores the currency icon, the UI letter and dot templates, the in-game letter prefab, the button
 * colour and the letter visualisation settings, and exposes each one read-only.
 */
#region Usings

using CalsaLio.Config;
using CalsaLio.LetterCollection.API;
using CalsaLio.LetterCollection.Implementation.Game;
using CalsaLio.LetterCollection.Implementation.View;
using UnityEngine;

#endregion

namespace CalsaLio.LetterCollection.Implementation.Config
{
    [CreateAssetMenu(fileName = "LetterQuestAssetsConfig", 
        menuName = "CalsaLio/LetterQuest/LetterQuestAssetsConfig")]
    public class LetterQuestAssetsConfig : AbstractConfig
    {
        [SerializeField]
        private Sprite currencyIcon;
        
        [SerializeField]
        private UILetter uiLetter;
        
        [SerializeField]
        private GameObject uiDotTemplate;

        /// <summary>
        /// Prefab that the quest model instantiates for each letter spawned in gameplay; the model
        /// then sets the object's letter and background colour.
        /// </summary>
        [SerializeField]
        private LetterGameBaseAsset letterGameAsset;

        [Header("Visualisation")]
        [SerializeField]
        private Color buttonColor;
        
        [SerializeField]
        private LetterVisualisation letterVisualisation;

        public Sprite CurrencyIcon => currencyIcon;
        
        public UILetter UiLetter => uiLetter;
        
        public GameObject UiDot => uiDotTemplate;

        public LetterGameBaseAsset LetterGameAsset => letterGameAsset;

        public Color ButtonColor => buttonColor;

        public LetterVisualisation LetterVisualisation => letterVisualisation;
    }
}
