namespace Configurer.CommonObjects.Services
{
    using System.Threading.Tasks;
    using ArchiveClasses;
    using CommunicationClasses;


    /// <summary>
    /// Сервис для работы с архивом
    /// </summary>
    public interface IArchiveService : IDeviceService
    {
        /// <summary>
        /// Прочнитать архив
        /// </summary>
        /// <param name="source">Источник информации для архива</param>
        /// <returns>Информация об архиве</returns>
        Task<Archive> ReadArchive(string source);
    }
}
