using UnityEngine;

namespace UnityEngine.UI.Extensions
{
    /// <summary>
    /// Moves this object with the mouse over a world-space canvas and reports trigger contacts and
    /// clicks to VRInputModule.
    /// </summary>
    [AddComponentMenu("UI/Extensions/VR Cursor")]
    public class VRCursor : MonoBehaviour
    {

        public float xSens;
        public float ySens;

        Collider currentCollider;

        // Update is called once per frame
        void Update()
        {
            //deal with Cursor movement(our own movement script as default isn't  hooked into being world canvas friendly)
            Vector3 tmpPos;
            // The mouse position in pixels is scaled by the sensitivities, and z is kept so the
            // cursor stays in its own plane. For example, x = 400 with xSens = 0.01 gives 4.
            tmpPos.x = Input.mousePosition.x * xSens;
            tmpPos.y = (Input.mousePosition.y * ySens) - 1f;
            tmpPos.z = transform.position.z;
            transform.position = tmpPos;

            //Update the input module with the latest cursor position so it knows where the pointer is
            VRInputModule.cursorPosition = transform.position;

            //Additional (not-relevant to the core functionality of this demo) - test for mouse click and if so then submit that as the click on the UI
            if (Input.GetMouseButtonDown(0))
            {
                // A click with no collider under the cursor submits nothing.
                if (currentCollider)
                    VRInputModule.PointerSubmit(currentCollider.gameObject);
            }
        }

        void OnTriggerEnter(Collider other)
        {

            //Notify the input module that the pointer has entered our object (thus triggering PointerOver etc)
            VRInputModule.PointerEnter(other.gameObject);

            currentCollider = other;
        }
        void OnTriggerExit(Collider other)
        {
            //Notify the input module that the pointer has left our object (triggering PointerEnd and also PointerExit)
            VRInputModule.PointerExit(other.gameObject);
            // This is cleared on every exit, so clicks submit nothing until another trigger is
            // entered.
            currentCollider = null;
        }



    }
}
