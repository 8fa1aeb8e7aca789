/*
 * Fades several color properties on a set of materials between color themes chosen by score,
 * mapping theme color i to property index i + firstColor. Awake caches the property IDs. OnEnable
 * applies the current score's theme at once and subscribes to score updates. SetColors starts one
 * fade per color and material. All fades read one counter, which Update advances only while the
 * game is not paused.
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
    public class MaterialColorSwitcher : ColorSwitcher
    {
        // Fields
        private static readonly string[] colorNames = {"_Color1", "_Color2","_Color3", "_Color4"};
        private static readonly int singleColorHash = Shader.PropertyToID("_Color");
        private const int defaultFirstColor = 1;

        [SerializeField] private int firstColor = defaultFirstColor;
        [SerializeField] private int numOfColors;
        [SerializeField] private float changeColorDelay = 1f;
        [SerializeField] private string colorNameFormat = "_Color{0}";

        [SerializeField] private Material[] materials;

        private float counter = 0;
        private int[] colorHashes;


        // Unity methods 
        void Start()
        {
            if (materials.Length < 1)
            {
                Debug.LogError("List of materials in MaterialColorSwitcher is empty.");
            }
        }

        void Update()
        {       
            if(!GameController.IsGamePaused()){ 
                counter += Time.deltaTime;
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

            // Score 250, themeScoreInterval 100 and 3 themes give (250 / 100) % 3 = 2; integer
            // division moves the theme one step per interval.
            int initialThemeIndex = (score / themeScoreInterval) % colorThemes.Length;
            for (int i = 0; i < numOfColors; i++)
            {
                foreach (Material mat in materials)
                {
                    Color initialColor = colorThemes[initialThemeIndex].GetColor(i);
                    // With firstColor 1 and the default format, colors 0, 1 and 2 land on _Color1,
                    // _Color2 and _Color3.
                    mat.SetColor(string.Format(colorNameFormat, i + firstColor), initialColor);
                }
            }
            
            prevThemeIndex = initialThemeIndex;

            ScoreController.OnScoreUpdated += ProcessScoreUpdated;
        }

        // Methods
        protected override void EarlyInit()
        {
            // Shader.PropertyToID is looked up once here, so each fade can set colors by integer
            // ID.
            colorHashes = new int[colorNames.Length];

            for (int i = 0; i < colorNames.Length; i++)
            {
                colorHashes[i] = Shader.PropertyToID(colorNames[i]);
            }
        }

        protected override void SetColors(ColorThemeData colorTheme)
        {
            // Resetting restarts any fade still running from an earlier call, because all fades
            // read this field.
            counter = 0f;

            for (int i = 0; i < numOfColors; i++)
            {
                foreach (Material mat in materials)
                {
                // A single-color setup puts theme color 0 on the plain _Color property.
                if (numOfColors == 1)
                {
                	StartCoroutine(SetColorInTime(singleColorHash, colorTheme.GetColor(i), mat.GetColor(singleColorHash), mat));
                }
                else if(i < colorNames.Length && firstColor == defaultFirstColor)
                    {
                        // This path is reached when i is 0 to 3 and firstColor is left at 1; the
                        // cached ID names _Color{i + 1} directly and ignores colorNameFormat.
                        Debug.Log("Material color switcher " + colorHashes[i]);
                        Debug.Log("Material color switcher " + colorTheme.GetColor(i));
                        Debug.Log("Material color switcher " + mat.GetColor(colorHashes[i]));
                        Debug.Log("Material color switcher " + mat);
                        StartCoroutine(SetColorInTime(colorHashes[i], colorTheme.GetColor(i), mat.GetColor(colorHashes[i]), mat));
                    }
                else
                    {
            	        // Every other case formats the name from colorNameFormat; for example,
            	        // firstColor 2 makes color 0 _Color2 under the default format.
            	        StartCoroutine(SetColorInTime(string.Format(colorNameFormat, i + firstColor), mat.GetColor(string.Format(colorNameFormat, i + firstColor)), colorTheme.GetColor(i), mat));
                    }      
                }  	
            } 	
        }

        /// <summary>
        /// Takes newColor before oldColor. It follows the shared counter that Update advances and
        /// ends on newColor once the counter reaches changeColorDelay.
        /// </summary>
        private IEnumerator<WaitForEndOfFrame> SetColorInTime(int hash, Color newColor, Color oldColor, Material material)
        {
            while (counter < changeColorDelay)
            {
                // With changeColorDelay 1 and a counter of 0.4, the color sits 40% of the way from
                // oldColor to newColor.
                Color lerped = Color.Lerp(oldColor, newColor, counter / changeColorDelay);

                material.SetColor(hash, lerped);
                yield return null;
            }
            // The loop exits before t reaches 1, so newColor is set exactly here.
            material.SetColor(hash, newColor);
        }

        /// <summary>
        /// Same fade, but by property name; this overload takes oldColor first.
        /// </summary>
        private IEnumerator<WaitForEndOfFrame> SetColorInTime(string colorName, Color oldColor, Color newColor, Material material)
        {
            while (counter < changeColorDelay)
            {
                Color lerped = Color.Lerp(oldColor, newColor, counter / changeColorDelay);

                material.SetColor(colorName, lerped);
                yield return null;
            }
            material.SetColor(colorName, newColor);

        }

    }
}
