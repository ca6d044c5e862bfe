/*
 * Per-device connection contract for working with one device over a protocol. Parameters and
 * attributes each have write, update and read calls. Writes and updates report each item's outcome
 * in a ReadWriteResult, while reads return a value per item in a dictionary. Attribute calls also
 * receive the parameters that carry those attributes. Online state comes from CheckIsOnline,
 * CheckIsAutoDetected and Ping, and protocol features come from GetService or from the whole map
 * returned by GetServices.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using Configurer.CommonObjects.ConfigurationClasses;
using Configurer.CommonObjects.ProjectClasses;

namespace Configurer.CommonObjects.CommunicationClasses
{
    public interface IDeviceCommunication
    {
        string ProtocolName { get; }

        string Address { get; }

        string Version { get; }

        string IdentityHash { get; }
        ICommunicationSettings GetCommunicationSettings();
        string AdditionalInfo { get; }
        Device CurrentDevice { get; set; }

        Bitmap OnlineImage { get; }
        Bitmap OfflineImage { get; }

        Task<DeviceOnlineStatus> CheckIsOnline();

        Task<DeviceOnlineStatus> CheckIsAutoDetected();

        Task<ReadWriteResult> WriteParameters(IEnumerable<Parameter> parameters);

        Task<ReadWriteResult> UpdateParameters(IEnumerable<Parameter> parameters);

        Task<Dictionary<Parameter, object>> ReadParametersValues(IEnumerable<Parameter> parameters);

        Task<ReadWriteResult> WriteAttributes(IEnumerable<ConfigurationClasses.Attribute> attributes, IEnumerable<Parameter> parametersWithAttributes);

        Task<ReadWriteResult> UpdateAttributes(IEnumerable<ConfigurationClasses.Attribute> attributes, IEnumerable<Parameter> parametersWithAttributes);

        Task<Dictionary<ConfigurationClasses.Attribute, object>> ReadAttributesValues(IEnumerable<ConfigurationClasses.Attribute> attributes, IEnumerable<Parameter> parametersWithAttributes);

        Task<Device> RereadDevice(string password, CancellationToken cancellationToken);

        Task<bool> Ping(CancellationToken cancellationToken);
        T GetService<T>() where T : class;
        IDictionary<string, IDeviceService> GetServices();
    }
}
