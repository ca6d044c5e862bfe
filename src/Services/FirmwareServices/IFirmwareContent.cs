namespace Configurer.CommonObjects.Services.FirmwareServices
{
    /// <summary>
    /// Интерфейс контента прошивки
    /// </summary>
    public interface IFirmwareContent
    {
        /// <summary>
        /// Имя прошивки
        /// </summary>
        string Title { get; }

        /// <summary>
        /// Отмечено ли
        /// </summary>
        bool IsChecked { get; }
    }
}
