namespace Configurer.CommonObjects.Services
{
    using System.Threading.Tasks;
    using CommunicationClasses;

    /// <summary>
    /// Сервис для работы с информацией об устройстве
    /// </summary>
    public interface IInfoService : IDeviceService
    {
        /// <summary>
        /// Получить информацию об устройстве
        /// </summary>
        /// <returns>Информация об устройстве</returns>
        Task<DeviceInfo> GetDeviceInfo();
    }
}
