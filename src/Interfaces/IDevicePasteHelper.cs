/*
 * Pastes clipboard content into a device and returns a Boolean result.
 */
using Configurer.CommonObjects.ProjectClasses;

namespace Configurer.CommonObjects.Interfaces
{
    public interface IDevicePasteHelper
    {
        bool PasteFromClipboard(Device device, bool wasPasted);
    }
}
