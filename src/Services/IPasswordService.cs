namespace Configurer.CommonObjects.Services
{
    using System.Threading.Tasks;
    using System.Security;
    using CommunicationClasses;

    /// <summary>
    /// Интерфейс для работы с паролями
    /// </summary>
    public interface IPasswordService : IDeviceService
    {
        /// <summary>
        /// Обновить пароль
        /// </summary>
        /// <param name="newPassword">Новый пароль</param>
        /// <param name="oldPassword">Старый пароль</param>
        Task UpdatePassword(string newPassword, string oldPassword);

        /// <summary>
        /// Пароль текущей сессии
        /// </summary>
        string CurrentSessionPassword { get; set; }

        /// <summary>
        /// Пароль текущей сессии в виде SecureString
        /// </summary>
        SecureString CurrentSessionPasswordSecured { set; }

        /// <summary>
        /// Максимальная длина пароля
        /// </summary>
        int MaxPasswordLength { get; }
    }
}
