/*
 * Maps every VerticalPositionChanger view to FittingPositionForBannerMediator, which is created
 * when such a view registers.
 */
using CalsaLio.Ads.Implementation.Mediators;
using CalsaLio.Strange;
using CalsaLio.Utils.UI;

namespace CalsaLio.Ads.ContextBinding
{
    public class BindFittingForBannerCommand : HBindCommand
    {
        public override void Execute()
        {
            mediationBinder.BindView<VerticalPositionChanger>().ToMediator<FittingPositionForBannerMediator>();
        }
    }
}
