/*
 * Immutable set of a device's name, version and category strings. The constructor takes version
 * before category.
 */
namespace Configurer.CommonObjects.DeviceInfoClasses
{
    public class DeviceInfoData 
    {
        public string Name { get; }
        public string Category { get; }
        public string Version { get; }

        public DeviceInfoData(string name, string version,string category)
        {
            Name = name;
            Version = version;
            Category = category;
        }
    }
}
