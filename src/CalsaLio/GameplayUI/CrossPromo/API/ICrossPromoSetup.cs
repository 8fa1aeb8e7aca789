/*
 * Takes a CrossPromoConfig to set up the cross promotion.
 */
namespace CalsaLio.GameplayUI.CrossPromo.API
{
    public interface ICrossPromoSetup
    {
        void Setup(CrossPromoConfig config);
    }
}
