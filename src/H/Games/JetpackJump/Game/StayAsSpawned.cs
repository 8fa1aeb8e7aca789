using System.Collections;
using UnityEngine;

namespace H.Games.JetpackJump.Game
{
    public class StayAsSpawned : MonoBehaviour
    {
        Vector3 position;
        IEnumerator corutine;

        void OnEnable()
        {
            corutine = waitTillEndOfFrame();
            StartCoroutine(corutine);
        }

        void Update()
        {
            // Once this enable's capture has run, the object is pinned every frame to it.
            if (corutine == null)
                transform.position = position;
        }

        IEnumerator waitTillEndOfFrame()
        {
            // The position is captured after this frame's updates, so moves made in the frame the
            // object was enabled are kept.
            yield return new WaitForEndOfFrame();
            position = transform.position;
            corutine = null;
        }
    }
}
