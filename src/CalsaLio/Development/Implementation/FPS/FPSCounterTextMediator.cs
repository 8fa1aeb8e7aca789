using CalsaLio.Development.Implementation.Models;
using CalsaLio.Strange;
using UnityEngine;

namespace CalsaLio.Development.Implementation.FPS
{
    /// <summary>
    /// Runs only while the counter's object is active, so the model counts only shown frames.
    /// </summary>
    public class FPSCounterTextMediator : HMediator<FPSCounterText>
    {
        [Inject] private IFPSCounterModel fpsCounterModel;

        private void Update()
        {
            fpsCounterModel.AddFrame(Time.unscaledDeltaTime);
            View.SetText("FPS: " + Mathf.RoundToInt(fpsCounterModel.FPS));
        }
    }
}
