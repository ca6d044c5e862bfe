namespace Configurer.CommonObjects.Services.FirmwareServices
{
    using System.Threading.Tasks;
    using NuGet;
    using CommunicationClasses;
    using DeviceInfoClasses;
    using ProjectClasses;

    /// <summary>
    /// Сервис для работы с автоматическим обновлением ПО
    /// </summary>
    public interface IFirmwareAutoUpdateService : IDeviceService
    {
        /// <summary>
        /// Получить пакет для скачивания
        /// </summary>
        /// <param name="deviceName">Имя устройства</param>
        /// <param name="version">Версия пакета</param>
        /// <returns>Найденный пакет</returns>
        Task<IPackage> GetPackageToDownload(string deviceName, string version);

        /// <summary>
        /// Получить пакет для обновления устройства
        /// </summary>
        /// <param name="device">Устройство</param>
        /// <returns>Найденный пакет</returns>
        Task<IPackage> GetPackageToUpdate(Device device);

        /// <summary>
        /// Получить информацию об устройстве
        /// </summary>
        /// <param name="device">Устройство</param>
        /// <returns>Информация об устройстве</returns>
        Task<DeviceInfoData> GetDeviceInfo(Device device);
    }
}
