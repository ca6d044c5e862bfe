namespace Configurer.CommonObjects.Interfaces
{
    /// <summary>
    /// Интерфейс менеджера перезагрузки
    /// </summary>
    public interface IRebootingManager
    {
        /// <summary>
        /// Метод перезагрузки
        /// </summary>
        /// <returns>Перезагружено ли устройство корректно</returns>
        bool Reboot();
    }
}
