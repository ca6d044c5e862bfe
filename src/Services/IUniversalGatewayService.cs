namespace Configurer.CommonObjects.Services
{
    using System.Threading.Tasks;
    using CommunicationClasses;

    /// <summary>
    /// Сервис для работы с Универсальным шлюзом
    /// </summary>
    public interface IUniversalGatewayService : IDeviceService
    {
        /// <summary>
        /// UART маска
        /// </summary>
        int UartMasterMask { get; }

        /// <summary>
        /// Ethernet маска
        /// </summary>
        int EthernetMasterMask { get; }
        
        /// <summary>
        /// Установить конфигурацию ведущего устройства
        /// </summary>
        /// <param name="mode">Режим работы устройства</param>
        Task SetMasterConfiguration(ushort mode);

        /// <summary>
        /// Записать запись в таблицу маршрутизации
        /// </summary>
        /// <param name="record">Содержимое записи</param>
        /// <param name="recordIndex">Индекс записи</param>
        Task WriteRoutingTableRecord(string record, int recordIndex);

        /// <summary>
        /// Прочитать запись в таблице маршрутизации
        /// </summary>
        /// <param name="recordIndex">Индекс записи</param>
        /// <returns>Содержимое записи</returns>
        Task<string> ReadRoutingTableRecord(int recordIndex);
    }
}
