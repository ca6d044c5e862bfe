/*
 * Holds a device name and its localized name as read by DevicesMatchingParser.
 */
namespace Configurer.CommonObjects.DataParsers
{
    public class DeviceLocalizedName
    {
        public string Name { get; set; }
        public string LocalizedName { get; set; }
    }
}
