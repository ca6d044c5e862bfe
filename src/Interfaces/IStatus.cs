namespace Configurer.CommonObjects.Interfaces
{
    using System;
    using System.Drawing;

    /// <summary>
    /// Интерфейс статуса
    /// </summary>
    public interface IStatus : IEquatable<IStatus>
    {
        /// <summary>
        /// Имя
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Описание
        /// </summary>
        string Description { get; }

        /// <summary>
        /// Приоритет относительно других статусов
        /// </summary>
        int Priority { get; }

        /// <summary>
        /// Картинка статуса
        /// </summary>
        Bitmap Image { get; }
    }
}
