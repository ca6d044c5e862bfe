namespace Configurer.CommonObjects.Services
{
    using System.Threading.Tasks;
    using CommunicationClasses;

    /// <summary>
    /// Сервис для работы со временем устройства
    /// </summary>
    public interface ITimeService : IDeviceService
    {
        /// <summary>
        /// Может ли выполняться синхронизация с часовым поясом
        /// </summary>
        bool CanSyncTimeZone { get; }

        /// <summary>
        /// Получить информацию о времени
        /// </summary>
        /// <returns>Информация о времени</returns>
        Task<DeviceTimeInfo> GetTimeInfo();

        /// <summary>
        /// Установить время
        /// </summary>
        /// <param name="deviceTimeInfo">Информация о времени</param>
        Task SetTime(DeviceTimeInfo deviceTimeInfo);
    }
}
