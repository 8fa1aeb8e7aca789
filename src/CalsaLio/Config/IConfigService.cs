namespace CalsaLio.Config
{
    public interface IConfigService
    {
        /// <summary>
        /// Null when the app holds no config of that type.
        /// </summary>
        T GetConfig<T>() where T : AbstractConfig;

        void Init();
    }
}
