/*
 * On click, asks Unity to quit; Application.Quit is ignored inside the editor.
 */
using CalsaLio.Strange;
using UnityEngine;

namespace CalsaLio.Quit
{
    public class CloseApplicationButtonMediator : HButtonMediator<CloseApplicationButton>
    {
        protected override void OnClick()
        {
            Application.Quit();
        }
    }
}
