/*
 * Implements ICustomSaveModel, which has no members, so it holds nothing.
 */
using JetBrains.Annotations;

namespace CalsaLio.Save
{
    [UsedImplicitly]
    public class CustomSaveModel : ICustomSaveModel
    {
    }
}
