namespace Configurer.CommonObjects.Services
{
    using System.Threading.Tasks;
    using CommunicationClasses;

    /// <summary>
    /// Сервис для работы с нулевой регулировкой
    /// </summary>
    public interface IZeroAdjustmentService : IDeviceService
    {
        /// <summary>
        /// Задание нуля
        /// </summary>
        /// <param name="deviceCommunication">Коммуникация с устройством</param>
        /// <returns>Корректно ли задан нуль</returns>
        Task<bool> SetZero(IDeviceCommunication deviceCommunication);
    }
}
