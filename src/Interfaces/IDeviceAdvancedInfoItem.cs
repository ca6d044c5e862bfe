namespace Configurer.CommonObjects.Interfaces
{
    /// <summary>
    /// Marker for one entry of a device's advanced info.
    /// </summary>
    public interface IDeviceAdvancedInfoItem
    {
    }
}
