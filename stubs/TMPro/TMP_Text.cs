// Stand-in for TextMeshPro (TMPro): text components that hold their text and colour; `screen` shows the text.
using UnityEngine;
using UnityEngine.UI;

namespace TMPro
{
    public abstract class TMP_Text : MaskableGraphic
    {
        [field: SerializeField] public virtual string text { get; set; } = "";

        internal override string ScreenText => text;
    }

    public class TextMeshPro : TMP_Text
    {
    }
}
