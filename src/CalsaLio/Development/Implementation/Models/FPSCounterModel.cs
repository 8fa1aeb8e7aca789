using JetBrains.Annotations;

namespace CalsaLio.Development.Implementation.Models
{
    /// <summary>
    /// FPS is the average frame rate over the last finished half second.
    /// </summary>
    [UsedImplicitly]
    public class FPSCounterModel : IFPSCounterModel
    {
        private const float INTERVAL = 0.5f;

        private float time;
        private int frames;

        public float FPS { get; private set; }

        public void AddFrame(float deltaTime)
        {
            time += deltaTime;
            frames++;

            if (time >= INTERVAL)
            {
                FPS = frames / time;
                time = 0;
                frames = 0;
            }
        }
    }
}
