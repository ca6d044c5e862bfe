/*
 * Data kinds an element value can have: numeric, enumeration, date and time, text, byte stream, IP
 * address or Boolean.
 */
namespace Configurer.CommonObjects.ConfigurationClasses
{
    public enum ElementType
    {
        Float,
        FixPoint,
        Unsigned,
        Signed,
        Enum,
        DateTime,
        Date,
        Time,
        String,
        Stream,
        IpAddress,
        Bool
    }
}
