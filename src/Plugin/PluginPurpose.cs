namespace Configurer.CommonObjects.Plugin
{
    /// <summary>
    /// Основное назначение плагина
    /// </summary>
    public enum PluginPurpose
    {
        /// <summary>
        /// Назначение по умолчанию
        /// </summary>
        Default
    }
}
