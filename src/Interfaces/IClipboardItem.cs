/*
 * Clipboard entry exposing its value, its parent ParameterCatalogue, and its own, communication
 * and additional ids.
 */
using Configurer.CommonObjects.ConfigurationClasses;

namespace Configurer.CommonObjects.Interfaces
{
    public interface IClipboardItem
    {
        object GetValue();
        ParameterCatalogue GetParent();
        object GetId();
        object GetCommunicationId();
        object GetAdditionalId();
    }
}
