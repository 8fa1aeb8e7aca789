/*
 * Keeps the current touch state in a static field that any script can read through IsPressed. An
 * EventSystem sets that state on pointer down and clears it on pointer up. The required
 * NonDrawingGraphic gives it a raycast target that receives those events. Awake keeps the first
 * instance as the one returned by GetInstance and destroys any later duplicate's game object. The
 * state is shared by all instances and is not tied to the one that sets it.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI.Extensions;

namespace H.Games.JetpackJump.Game
{
    /// <summary>
    /// A Singleton that holds input value that can be read from anywhere, anytime
    /// </summary>
    [RequireComponent(typeof(NonDrawingGraphic))]
    public class GameInputController : MonoBehaviour, IPointerUpHandler, IPointerDownHandler
    {
        private static GameInputController instance;
        /// <summary>
        /// Being static, this value outlives any single instance until something calls ResetInput
        /// or a new pointer event arrives.
        /// </summary>
        private static GameInputController.InputStateEnum state = InputStateEnum.Idle;


        private void Awake()
        {
            //Singleton pattern
            if (instance == null)
            {
                instance = this;
            }
            else if (instance != this)
            {
                Debug.LogError("[Remove duplicate!] Object called " + name + " was destroyed as duplicate. Parent's object name is: " + transform.parent.name +
                               " . Please remove duplicated object.");
                Destroy(gameObject);
                return;
            }
        }

        /// <summary>
        /// Call this function before each game start to ensure the gameplay won't start by accident
        /// </summary>
        public void ResetInput()
        {
            state = InputStateEnum.Idle;
        }

        public static GameInputController GetInstance()
        {
            // This returns null until some instance has run Awake.
            return instance;
        }

        public static bool IsPressed()
        {
            // This is true from a pointer down until the matching pointer up or a call to
            // ResetInput.
            return state == InputStateEnum.Pressed;
        }

        public enum InputStateEnum
        {
            Idle = 0,
            Pressed = 1,
        }

        #region Pointer interface
        public void OnPointerUp(PointerEventData eventData)
        {
            state = InputStateEnum.Idle;
        }

        public void OnPointerDown(PointerEventData eventData)
        {
            state = InputStateEnum.Pressed;
        }

        #endregion
    }
}
