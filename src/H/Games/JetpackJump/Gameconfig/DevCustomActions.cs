/*
 * Registers two development-menu actions that turn a static god-mode flag on and off. Other code
 * can read the flag through IsGodMode.
 */
using CalsaLio.API;
using UnityEngine;

namespace H.Games.JetpackJump.Gameconfig
{
    public class DevCustomActions : MonoBehaviour
    {

        /// <summary>
        /// Being static, the flag applies to every instance and survives this component being
        /// destroyed.
        /// </summary>
        private static bool isGodMode = false;
        // Start is called before the first frame update
        void Start()
        {
            HApi.Development.AddCustomDevAction("God mode ON", GodModeOn);
            HApi.Development.AddCustomDevAction("God mode OFF", GodModeOff);
        }


        public void GodModeOn()
        {
            isGodMode = true;
        }
        
        
        public void GodModeOff()
        {
            isGodMode = false;
        }

        public static bool IsGodMode()
        {
            return isGodMode;
        }

    }
}
