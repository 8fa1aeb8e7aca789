/*
 * Fades one emission color property on a set of materials between color themes chosen by score.
 * OnEnable applies the current score's theme at once and subscribes to score updates. SetColors
 * starts one blending coroutine per material. All of those coroutines read one counter, which
 * Update advances only while the game is not paused, so fades freeze during a pause.
 */
using System.Collections.Generic;
using H.Games.JetpackJump.Common;
using H.Games.JetpackJump.Game;
using UnityEngine;
using UnityEngine.UI;
using CalsaLio;
using CalsaLio.API;
using CalsaLio.Firebase.Data;

namespace H.Games.JetpackJump.Common
{
    public class EmitMaterialColorSwitcher : ColorSwitcher
    {
        // Fields
        [SerializeField] private int numOfColors;
        [SerializeField] private float changeColorDelay = 1f;
        [SerializeField] private string colorNameFormat = "_EmisColor";

        [SerializeField] private Material[] materials;

        private float counter = 0;


        // Unity methods 

        void Start()
        {
            // Awake and OnEnable have already run by now; with an empty array their loops simply
            // did nothing.
            if (materials.Length < 1)
            {
                Debug.LogError("List of materials in MaterialColorSwitcher is empty.");
            }
        }

        void Awake()
        {
            EarlyInit();
            LateInit();
        }

        void OnEnable()
        {
            int score = (int) ScoreController.Score;

            // Every themeScoreInterval points moves the theme one step on, wrapping around: score
            // 250, interval 100 and 3 themes give 2 % 3 = 2.
            int initialThemeIndex = (score / themeScoreInterval) % colorThemes.Length;
            for (int i = 0; i < numOfColors; i++)
            {
                foreach (Material mat in materials)
                {
                    Color initialColor = colorThemes[initialThemeIndex].GetColor(i);
                    mat.SetColor(string.Format(colorNameFormat), initialColor);
                }
            }
            
            prevThemeIndex = initialThemeIndex;

            ScoreController.OnScoreUpdated += ProcessScoreUpdated;
        }
        void Update()
        {
            if(!GameController.IsGamePaused()){
                counter += Time.deltaTime;
            }
        }

        // Methods
        protected override void EarlyInit()
        {
            
        }

        protected override void SetColors(ColorThemeData colorTheme)
        {
            // Every fade started below follows this one counter, which Update advances.
            counter = 0f;

            for (int i = 0; i < numOfColors; i++)
            {
                foreach (Material mat in materials)
                {
                    StartCoroutine(SetColorInTime(string.Format(colorNameFormat), mat.GetColor(colorNameFormat), colorTheme.GetColor(i), mat));
                }
            }
        }

        private IEnumerator<WaitForEndOfFrame> SetColorInTime(string colorName, Color oldColor, Color newColor, Material material)
        {
            while (counter < changeColorDelay)
            {
            	// Progress is counter / changeColorDelay; with a delay of 1 and a counter of 0.25,
            	// the color is a quarter of the way to newColor.
            	Color lerped = Color.Lerp(oldColor, newColor, counter / changeColorDelay);

                material.SetColor(colorName, lerped);
                yield return null;
            }
            // The loop stops short of t = 1, so the exact newColor is set at the end.
            material.SetColor(colorName, newColor);

        }
    }
}
