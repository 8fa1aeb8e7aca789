/*
 * Asks Unity to aim for 60 rendered frames per second.
 */
using CalsaLio.Strange;
using UnityEngine;

namespace CalsaLio.Core.Commands
{
    public class SetTargetFrameRateCommand : HCommand
    {
        public override void Execute()
        {
            Application.targetFrameRate = 60;
        }
    }
}
