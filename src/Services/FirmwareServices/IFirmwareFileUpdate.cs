namespace Configurer.CommonObjects.Services.FirmwareServices
{
    using System.Collections.Generic;

    /// <summary>
    /// Обновление ПО по файлу
    /// </summary>
    public interface IFirmwareFileUpdate
    {
        /// <summary>
        /// Разрешенные форматы файлов
        /// </summary>
        string FileFormatFilter { get; }

        /// <summary>
        /// Список разрешенных форматов файлов
        /// </summary>
        IReadOnlyList<string> AllowedFileFormats { get; }

        /// <summary>
        /// Путь к файлу
        /// </summary>
        string FilePath { get; set; }
    }
}
