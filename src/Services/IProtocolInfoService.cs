namespace Configurer.CommonObjects.Services
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using CommunicationClasses;
    using ConfigurationClasses;

    /// <summary>
    /// Сервис для работы с информацией о протоколе
    /// </summary>
    public interface IProtocolInfoService : IDeviceService
    {
        /// <summary>
        /// Список информаций о протоколе
        /// </summary>
        IReadOnlyList<Tuple<string, string>> ProtocolInformation { get; }

        /// <summary>
        /// Создать коммуникационную таблицу параметров
        /// </summary>
        /// <param name="parameters">Параметры</param>
        /// <returns>Таблица</returns>
        DataTable CreateCommunicationTable(IEnumerable<Parameter> parameters);
    }
}
