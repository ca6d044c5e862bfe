/*
 * Editable route entry with a string value, error text, hex rendering and data template, and a
 * PropertyChanged event for observers.
 */
using System.ComponentModel;

namespace Configurer.CommonObjects.GatewayClasses
{
    public interface IRouteItem
    {
        string Value { get; set; }
        string Error { get; }

        string ToHexString();

        string DataTemplate { get; set; }

        event PropertyChangedEventHandler PropertyChanged;
    }
}
