using UnityEngine;
namespace H.Games.JetpackJump.Game
{
    /// <summary>
    /// A pickup that looks for a mesh renderer.
    /// </summary>
    public class PointsLine : Points
    {
      
        protected override void Awake()
        {
            base.Awake();
            renderer = GetComponent<MeshRenderer>();
        }
    }
}
