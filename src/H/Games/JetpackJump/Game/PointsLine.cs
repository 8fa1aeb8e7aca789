using UnityEngine;
namespace H.Games.JetpackJump.Game
{
    /// <summary>
    /// A pickup that looks for a mesh renderer; its Awake does not load the particle.
    /// </summary>
    public class PointsLine : Points
    {
      
        protected override void Awake()
        {
            renderer = GetComponent<MeshRenderer>();
        }
    }
}
