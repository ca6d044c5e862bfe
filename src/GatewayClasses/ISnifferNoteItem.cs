/*
 * Editable sniffer note with a string value, hex rendering and data template.
 */
namespace Configurer.CommonObjects.GatewayClasses
{
    public interface ISnifferNoteItem
    {
        string Value { get; set; }

        string ToHexString();

        string DataTemplate { get; set; }
    }
}
