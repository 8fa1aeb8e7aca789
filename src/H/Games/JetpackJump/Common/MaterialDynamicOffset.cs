/*
 * Scrolls the renderer's main texture downward while the object is moving and the game runs, at a
 * rate taken from the configured player speed curve at the current score.
 */
using UnityEngine;
using H.Games.JetpackJump.Gameconfig;
using CalsaLio.API;
using H.Games.JetpackJump.Game;
using H.Games.JetpackJump.Data;

namespace H.Games.JetpackJump.Common
{
    public class MaterialDynamicOffset : MonoBehaviour
    {
        [SerializeField] float multiply = 0.0815f;

        [Header("Settings")]
        Material material;
        ExtendedFloatRange actualSpeed;
        float score;
        Vector3 lastPosition;

        Transform trans;

        void Start()
        {
            // Renderer.material gives this renderer its own material instance, so only this
            // object's texture scrolls.
            material = GetComponent<MeshRenderer>().material;
            actualSpeed = HApi.Utils.GetConfig<JetpackJumpCustomConfig>().playerSpeed;
            trans = transform;
            lastPosition = trans.position;
        }

        void Update()
        {
            if (!GameController.IsGamePaused())
            {
                // Movement counts only if the position changed at two-decimal precision.
                if (lastPosition.ToString("F2") != trans.position.ToString("F2"))
                {
                    score = ScoreController.GetScore();
                    // Each frame the offset drops by deltaTime × multiply × speed; for example,
                    // 0.02 × 0.0815 × 10 ≈ 0.0163.
                    material.SetTextureOffset("_MainTex", material.GetTextureOffset("_MainTex") - (Vector2.up * Time.deltaTime * multiply * actualSpeed.GetValue(score)));
                }
            }

            // This is updated even while paused, so on resume the comparison is against the last
            // frame.
            lastPosition = transform.position;
        }
    }
}
