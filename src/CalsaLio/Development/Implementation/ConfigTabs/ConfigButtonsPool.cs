/*
 * Pool of ConfigButton instances that the configs window reuses on each repopulation.
 */
namespace CalsaLio.Development.Implementation.ConfigTabs
{
    public class ConfigButtonsPool : MonoPool<ConfigButton>
    {
	}
}
