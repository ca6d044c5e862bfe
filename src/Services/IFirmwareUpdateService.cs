namespace Configurer.CommonObjects.Services
{
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using FirmwareServices;
    using CommunicationClasses;

    /// <summary>
    /// Сервис для работы с обновлением ПО
    /// </summary>
    public interface IFirmwareUpdateService : IDeviceService
    {
        /// <summary>
        /// Сообщение, которое будет отображено до обновления ПО
        /// </summary>
        string UpdateInfoMessage { get; }

        /// <summary>
        /// Сообщение, которое будет отображено после обновления ПО
        /// </summary>
        string UpdateFinalMessage { get; set; }

        /// <summary>
        /// Список дополнительных команд для обновления
        /// </summary>
        IEnumerable<AdditionalUpdateServiceCommand> AdditionalCommands { get; }

        /// <summary>
        /// Обновление по файлу прошивки
        /// </summary>
        IFirmwareFileUpdate FileFirmwareUpdate { get; }

        /// <summary>
        /// Обновление по контенту прошивок
        /// </summary>
        IFirmwareContentUpdate ContentFirmwareUpdate { get; }

        /// <summary>
        /// Сообщать ли о прогрессе обновления
        /// </summary>
        bool IsUpdateProgressReportable { get; }

        /// <summary>
        /// Обновление ПО
        /// </summary>
        /// <param name="progress">Контроллер прогресса работы</param>
        /// <returns>Корректно ли завершилось обновление</returns>
        Task<bool> UpdateFirmware(System.IProgress<int> progress = null);
    }
}
