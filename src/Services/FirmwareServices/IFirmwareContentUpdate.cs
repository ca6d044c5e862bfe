namespace Configurer.CommonObjects.Services.FirmwareServices
{
    using System.Collections.Generic;
    using NuGet;
    using DeviceInfoClasses;

    /// <summary>
    /// Обновление ПО по контенту
    /// </summary>
    public interface IFirmwareContentUpdate
    {
        /// <summary>
        /// Список прошивок
        /// </summary>
        Dictionary<string, List<IFirmwareContent>> FirmwaresDict { get; }

        /// <summary>
        /// Список пакетов
        /// </summary>
        Dictionary<string, IPackage> PackagesDict { get; }

        /// <summary>
        /// Выбранная прошивка
        /// </summary>
        IFirmwareContent SelectedFirmware { get; set; }

        /// <summary>
        /// Категория прошивки
        /// </summary>
        string FirmwareCategory { get; set; }

        /// <summary>
        /// Выбранная версия
        /// </summary>
        string SelectedVersion { get; set; }

        /// <summary>
        /// Метод для выбора прошивки для обновления
        /// </summary>
        /// <param name="deviceInfoData">Информация об устройстве</param>
        void SelectFirmwareToUpdate(DeviceInfoData deviceInfoData);

        /// <summary>
        /// Метод для выбора прошивки для обновления
        /// </summary>
        /// <param name="selectedFirmware">Выбранная прошивка</param>
        /// <param name="version">Версия</param>
        void ChangeSelectedFirmwareToUpdate(IFirmwareContent selectedFirmware, string version);
    }
}
