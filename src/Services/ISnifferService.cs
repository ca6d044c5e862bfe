namespace Configurer.CommonObjects.Services
{
    using System.Threading.Tasks;
    using CommunicationClasses;

    /// <summary>
    /// Сервис для работы с сетевым сниффером
    /// </summary>
    public interface ISnifferService : IDeviceService
    {
        /// <summary>
        /// Запуск сниффера
        /// </summary>
        Task StartSnifferAsync();

        /// <summary>
        /// Остановка сниффера
        /// </summary>
        Task StopSnifferAsync();

        /// <summary>
        /// Закрыть соединение
        /// </summary>
        void ReleaseSnifferConnection();

        /// <summary>
        /// Отправка пакета
        /// </summary>
        /// <param name="packet">Пакет для отправки</param>
        Task SendPacket(byte[] packet);

        /// <summary>
        /// Чтение определенного количества байт
        /// </summary>
        /// <param name="count">Количество байт для чтения</param>
        /// <returns>Считанный пакет</returns>
        Task<byte[]> ReadPacket(int count);
    }
}
