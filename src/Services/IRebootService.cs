namespace Configurer.CommonObjects.Services
{
    using System.Threading.Tasks;
    using CommunicationClasses;

    /// <summary>
    /// Сервис для работы с перезагрузкой
    /// </summary>
    public interface IRebootService : IDeviceService
    {
        /// <summary>
        /// Перезагрузка устройства
        /// </summary>
        /// <param name="deviceCommunication">Коммуникация с устройством</param>
        Task Reboot(IDeviceCommunication deviceCommunication);
    }
}
