/*
 * Ordered list of advanced info items that can be appended to or replaced at an index.
 */
using System.Collections.Generic;

namespace Configurer.CommonObjects.Interfaces
{
    public interface IDeviceAdvancedInfo
    {
        IReadOnlyList<IDeviceAdvancedInfoItem> Settings { get; }

        void AddItem(IDeviceAdvancedInfoItem item);
        void SetItem(int index, IDeviceAdvancedInfoItem item);
    }
}
