/*
 * Implements IDeviceCommunication for a device with no live connection, so every operation
 * completes at once without any I/O. Writes and updates report all inputs as succeeded and reads
 * return empty dictionaries. CheckIsOnline gives Offline, Ping gives false and RereadDevice
 * returns CurrentDevice. As a DataContract it serializes the protocol name, version, additional
 * info, images, current device and service map, but not Address or IdentityHash. GetService hands
 * out only the service registered under the name IProtocolInfoService.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading;
using System.Threading.Tasks;
using Configurer.CommonObjects.ConfigurationClasses;
using Configurer.CommonObjects.ProjectClasses;

namespace Configurer.CommonObjects.CommunicationClasses
{
    [DataContract]
    public class DeviceOfflineCommunication : IDeviceCommunication
    {
        /// <summary>
        /// Copy of the constructor's services keyed by name; it is read-only through
        /// PossibleDeviceServices, but GetServices returns this same dictionary, so callers can
        /// change it.
        /// </summary>
        [DataMember]
        private readonly Dictionary<string, IDeviceService> _possibleDeviceServices;

        [DataMember]
        public string ProtocolName { get; private set; }

        public string Address => string.Empty;

        [DataMember]
        public string Version { get; private set; }

        public string IdentityHash { get; private set; }

        public ICommunicationSettings GetCommunicationSettings()
        {
            // An offline device has no connection settings, so callers get null here.
            return null;
        }

        [DataMember]
        public string AdditionalInfo { get; private set; }

        [DataMember]
        public Device CurrentDevice { get; set; }

        [DataMember]
        public Bitmap OnlineImage { get; private set; }

        [DataMember]
        public Bitmap OfflineImage { get; private set; }

        public IReadOnlyDictionary<string, IDeviceService> PossibleDeviceServices => _possibleDeviceServices;

        public Task<DeviceOnlineStatus> CheckIsOnline()
        {
            return Task.FromResult(DeviceOnlineStatus.Offline);
        }

        public Task<DeviceOnlineStatus> CheckIsAutoDetected()
        {
            // Thrown directly rather than through a faulted Task, so the exception surfaces at the
            // call itself.
            throw new System.NotSupportedException();
        }

        public Task<ReadWriteResult> WriteParameters(IEnumerable<Parameter> parameters)
        {
            // Nothing is sent. All parameters come back as updated with Success and an empty
            // failure list, and ToList throws on a null argument.
            return Task.FromResult(new ReadWriteResult(parameters.ToList(), string.Empty));
        }

        public Task<ReadWriteResult> UpdateParameters(IEnumerable<Parameter> parameters)
        {
            return Task.FromResult(new ReadWriteResult(parameters.ToList(), string.Empty));
        }

        public Task<Dictionary<Parameter, object>> ReadParametersValues(IEnumerable<Parameter> parameters)
        {
            return Task.FromResult(new Dictionary<Parameter, object>());
        }

        public Task<ReadWriteResult> WriteAttributes(IEnumerable<ConfigurationClasses.Attribute> attributes, IEnumerable<Parameter> parametersWithAttributes)
        {
            // Uses the attribute overload of ReadWriteResult, so UpdatedParameters stays null
            // while UpdatedAttributes holds the inputs.
            return Task.FromResult(new ReadWriteResult(attributes.ToList(), string.Empty));
        }

        public Task<ReadWriteResult> UpdateAttributes(IEnumerable<ConfigurationClasses.Attribute> attributes, IEnumerable<Parameter> parametersWithAttributes)
        {
            return Task.FromResult(new ReadWriteResult(attributes.ToList(), string.Empty));
        }

        public Task<Dictionary<ConfigurationClasses.Attribute, object>> ReadAttributesValues(
            IEnumerable<ConfigurationClasses.Attribute> attributes, IEnumerable<Parameter> parametersWithAttributes)
        {
            return Task.FromResult(new Dictionary<ConfigurationClasses.Attribute, object>());
        }

        public Task<Device> RereadDevice(string password, CancellationToken cancellationToken)
        {
            return Task.FromResult(CurrentDevice);
        }

        public Task<bool> Ping(CancellationToken cancellationToken)
        {
            return Task.FromResult(false);
        }

        public T GetService<T>() where T : class
        {
            // The check uses the simple type name only; any other requested type gets null even if
            // a service is registered under its name.
            if (typeof(T).Name == "IProtocolInfoService")
            {
                _possibleDeviceServices.TryGetValue(typeof(T).Name, out var service);
                // TryGetValue leaves service null when the key is absent, and the as cast yields
                // null if the stored object is not a T.
                return service as T;
            }

            return null;
        }

        public DeviceOfflineCommunication(IReadOnlyDictionary<string, IDeviceService> possibleServices, Bitmap onlineImage, Bitmap offlineImage, string deviceProtocolName = "", string version = "")
        {
            ProtocolName = deviceProtocolName;
            Version = version;
            OnlineImage = onlineImage;
            OfflineImage = offlineImage;
            // Copies the entries, so later changes to the caller's dictionary are not seen here.
            _possibleDeviceServices = possibleServices.ToDictionary(kvp => kvp.Key, kvp => kvp.Value);
        }

        public IDictionary<string, IDeviceService> GetServices()
        {
            return _possibleDeviceServices;
        }
    }
}
