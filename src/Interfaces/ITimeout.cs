namespace Configurer.CommonObjects.Interfaces
{
    using System.ComponentModel;

    /// <summary>
    /// Интерфейс для работы с таймаутами
    /// </summary>
    public interface ITimeout
    {
        /// <summary>
        /// Величина таймаута
        /// </summary>
        int Value { get; set; }

        /// <summary>
        /// Валиден ли таймаут
        /// </summary>
        bool IsValid { get; set; }

        /// <summary>
        /// Событие для связывания со значением в интерфейсе
        /// </summary>
        event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Сохранить введенное значение в контроллере
        /// </summary>
        void SaveChanges();
    }
}
