/*
 * Dev action that deletes all PlayerPrefs and quits; in the Editor Application.Quit does nothing,
 * so only the prefs are cleared.
 */
using UnityEngine;

namespace CalsaLio.Development.Implementation.Commands
{
    public class AddClearPrefsAndQuitAction : DevActionCommand
    {
        protected override void AddCommand()
        {
            AddCustomAction("Clear player prefs and quit", ClearPrefsAndQuit);
        }

        private void ClearPrefsAndQuit()
        {
            PlayerPrefs.DeleteAll();
            Application.Quit();
        }
    }
}
