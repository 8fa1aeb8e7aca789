using CalsaLio.Config;
using UnityEngine;

#pragma warning disable IDE0044, CS0649 
namespace CalsaLio.GameplayUI.RedirectLinks
{
	/// <summary>
	/// Lists every redirect link; entries with no URL for the running platform are skipped.
	/// </summary>
	[CreateAssetMenu(fileName = "RedirectLinksConfig", menuName = "CalsaLio/Redirect/RedirectLinksConfig")]
	public class RedirectLinksConfig : AbstractConfig
	{
		[SerializeField]
        private RedirectLinkData[] links;

		public RedirectLinkData[] Links => links;
	}
}
#pragma warning restore IDE0044, CS0649
