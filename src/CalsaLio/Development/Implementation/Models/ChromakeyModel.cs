/*
 * Dev model that switches the main camera to a solid colour: enabling saves the camera's clear
 * flags and background colour, disabling restores them, and colour changes apply at once while it
 * is on.
 */
using CalsaLio.Development.API.Models;
using JetBrains.Annotations;
using UnityEngine;

namespace CalsaLio.Development.Implementation.Models
{
    /// <summary>
    /// While enabled, the main camera clears to Color. Disabling gives that camera back its own
    /// background.
    /// </summary>
    [UsedImplicitly]
    public class ChromakeyModel : IChromakeyModel
    {
        private Color color;
        private bool isEnabled;
        /// <summary>
        /// The camera captured on enable; disabling restores this one even if Camera.main has
        /// changed since.
        /// </summary>
        private Camera camera;
        private CameraClearFlags cameraClearFlags;
        private Color cameraColor;

        public Color Color
        {
            get => color;
            set
            {
                color = value;

                // While disabled, a new colour is only stored and is applied on the next enable.
                if (isEnabled && camera != null)
                {
                    camera.backgroundColor = color;
                }
            }
        }

        public bool IsEnabled
        {
            get => isEnabled;
            set
            {
                // Setting the same value again returns early, so the saved camera settings are
                // never overwritten with the chroma colour.
                if (isEnabled == value)
                {
                    return;
                }

                isEnabled = value;

                if (isEnabled)
                {
                    camera = Camera.main;

                    // With no main camera, enabling only flips the flag, and the following disable
                    // has nothing to restore.
                    if (camera != null)
                    {
                        cameraClearFlags = camera.clearFlags;
                        cameraColor = camera.backgroundColor;
                        camera.clearFlags = CameraClearFlags.SolidColor;
                        camera.backgroundColor = color;
                    }
                }
                else if (camera != null)
                {
                    camera.clearFlags = cameraClearFlags;
                    camera.backgroundColor = cameraColor;
                }
            }
        }
    }
}
