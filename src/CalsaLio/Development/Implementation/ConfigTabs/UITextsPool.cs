/*
 * Pool of UI Text objects that the configs window fills with JSON chunks.
 */
using UnityEngine.UI;

namespace CalsaLio.Development.Implementation.ConfigTabs
{
    public class UITextsPool : MonoPool<Text>
    {
    }
}
