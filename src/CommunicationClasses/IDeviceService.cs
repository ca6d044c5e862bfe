/*
 * Contract for a protocol feature object, identified by its Name.
 */
namespace Configurer.CommonObjects.CommunicationClasses
{
    public interface IDeviceService
    {
        string Name { get; }
    }
}
