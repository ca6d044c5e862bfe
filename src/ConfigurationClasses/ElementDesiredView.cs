/*
 * Formats an element value can be displayed in, such as decimal, hex, IPv4 or phone.
 */
namespace Configurer.CommonObjects.ConfigurationClasses
{
    public enum ElementDesiredView
    {
        None,
        String,
        Decimal,
        Hex,
        Ipv4,
        Bin,
        Phone,
        FloatWithErrorCode
    }
}
