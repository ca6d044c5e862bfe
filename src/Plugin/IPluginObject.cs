namespace Configurer.CommonObjects.Plugin
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using ProjectClasses;
    using Host;

    /// <summary>
    /// Интерфейс плагина
    /// </summary>
    public interface IPluginObject
    {
        /// <summary>
        /// Текущий проект
        /// </summary>
        Project Project { get; set; }

        /// <summary>
        /// Хост для подключения к устройству
        /// </summary>
        IHost Host { get; }

        /// <summary>
        /// Основное окно
        /// </summary>
        Window Window { get; }

        /// <summary>
        /// Контентное окно для вкладки
        /// </summary>
        ContentControl ContentControl { get; }

        /// <summary>
        /// Корневой пользовательский элемент плагина
        /// </summary>
        UserControl UserControl { get; }

        /// <summary>
        /// Метод, запускающийся при открытии плагина
        /// </summary>
        Action OpenPlugin { get; }
    }
}
