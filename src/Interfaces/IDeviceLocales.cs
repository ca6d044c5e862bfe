/*
 * Device naming contract with Name, NoName and FullName, locale numbers as integers, and a rename
 * method.
 */
using System.Collections.Generic;

namespace Configurer.CommonObjects.Interfaces
{
    public interface IDeviceLocales
    {
        string Name { get; }
        string NoName { get; }
        IEnumerable<int> Locales { get; }

        string FullName { get; }

        void UpdateName(string newName);
    }
}
