/*
 * Interface with no members; CustomSaveModel implements it.
 */
namespace CalsaLio.Save
{
    public interface ICustomSaveModel
    {
    }
}
