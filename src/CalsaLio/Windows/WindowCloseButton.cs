using UnityEngine;
using UnityEngine.UI;

namespace CalsaLio.Windows
{
    /// <summary>
    /// A close button inside a window: a click hides the window it belongs to.
    /// </summary>
    [RequireComponent(typeof(Button))]
    public class WindowCloseButton : MonoBehaviour
    {
        private void Awake()
        {
            GetComponent<Button>().onClick.AddListener(() => GetComponentInParent<Window>().Hide());
        }
    }
}
