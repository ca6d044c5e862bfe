namespace Configurer.CommonObjects.Interfaces
{
    /// <summary>
    /// Интерфейс валидатора
    /// </summary>
    public interface IValidator
    {
        /// <summary>
        /// Проверка
        /// </summary>
        /// <param name="value">Проверяемое значение</param>
        /// <returns>Результат проверки</returns>
        bool Validate(object value);

        /// <summary>
        /// Последнее сообщение об ошибке
        /// </summary>
        string LastErrorMessage { get; }
    }
}
