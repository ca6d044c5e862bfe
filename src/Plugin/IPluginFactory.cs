namespace Configurer.CommonObjects.Plugin
{
    /// <summary>
    /// Фабрика плагинов
    /// </summary>
    public interface IPluginFactory
    {
        /// <summary>
        /// Имя плагина
        /// </summary>
        string PluginName { get; }

        /// <summary>
        /// Назначение плагина
        /// </summary>
        PluginPurpose PluginPurpose { get; }

        /// <summary>
        /// Получить объект плагина
        /// </summary>
        /// <param name="project">Проект</param>
        /// <param name="host">Хост для подключения к устройству</param>
        /// <param name="element">Связанный с плагином элемент проекта</param>
        /// <returns>Новый объект плагина</returns>
        IPluginObject GetNewPluginObject(ProjectClasses.Project project, Host.IHost host, object element = null);
    }
}
