/*
 * Contract for a frame-rate counter fed one frame time per call.
 */
namespace CalsaLio.Development.Implementation.Models
{
    public interface IFPSCounterModel
    {
        float FPS { get; }
        void AddFrame(float deltaTime);
    }
}
