/*
 * Shared fixtures for the tests: Create assembles a two-level parameter tree and wraps it in a
 * Device, Offline builds the communication Create falls back to, and RoundTrip pushes a value
 * through DataContractSerializer and back. ParameterLink gives parameters a serializable protocol
 * link when Create is called with linked set. ReadBackCommunication replaces the offline read so a
 * test can choose what the device reports and await the Reads semaphore, which is released once
 * per read call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Threading;
using System.Threading.Tasks;
using Configurer.CommonObjects.CommunicationClasses;
using Configurer.CommonObjects.ConfigurationClasses;
using Configurer.CommonObjects.DataValidators;
using Configurer.CommonObjects.Interfaces;
using Configurer.CommonObjects.Options;
using Configurer.CommonObjects.ProjectClasses;

namespace Configurer.CommonObjects.Tests
{
    /// <summary>
    /// Builds devices the way a configurer does: a root catalogue with a temperature parameter and a
    /// "Settings" sub-catalogue with a name parameter, on an offline communication; linked
    /// parameters get protocol links with ids 10 and 20.
    /// </summary>
    internal static class TestDevices
    {
        /// <summary>
        /// Each call builds a fresh tree, so devices never share catalogues or parameters; a
        /// temperature outside -40..85 yields a parameter that its own validator would reject.
        /// </summary>
        public static Device Create(string userName = "Boiler", float temperature = 21.5f, IDeviceCommunication communication = null, bool linked = false)
        {
            var root = new ParameterCatalogue("Root", "root", new[] { 1033 }, null, null, null, new IOption[0], AccessRights.ReadWrite);
            // settings receives root as its parent argument and is added to root.SubCatalogues on
            // the next line; both directions of the link are made here by hand.
            var settings = new ParameterCatalogue("Settings", "settings", new[] { 1033 }, null, null, root, new IOption[0], AccessRights.ReadWrite);
            root.SubCatalogues.Add(settings);
            // Parent is assigned after construction; Temperature always carries the additional id
            // T1 and gets a link with id 10 only when linked is true.
            root.Parameters.Add(new Parameter(1, "Temperature", temperature, new NumericValidator<float>(-40f, 85f), linked ? new ParameterLink(10) : null, new[] { new AdditionalIdOption("T1") }) { Parent = root });
            settings.Parameters.Add(new Parameter(2, "Name", "Pump", new BaseStringValidator(16), linked ? new ParameterLink(20) : null, new IOption[0]) { Parent = settings });
            // A null communication falls back to a new offline one, so callers can inject their
            // own, such as ReadBackCommunication.
            return new Device(communication ?? Offline(), root) { UserDeviceName = userName };
        }

        public static DeviceOfflineCommunication Offline(IReadOnlyDictionary<string, IDeviceService> services = null)
        {
            // An empty service dictionary is used when none is given.
            return new DeviceOfflineCommunication(services ?? new Dictionary<string, IDeviceService>(), null, null, "Modbus", "1.0");
        }

        public static T RoundTrip<T>(T value, IEnumerable<Type> knownTypes)
        {
            // knownTypes must list every runtime type that differs from the declared member types,
            // or WriteObject throws a SerializationException.
            var serializer = new DataContractSerializer(typeof(T), knownTypes);
            using (var stream = new MemoryStream())
            {
                serializer.WriteObject(stream, value);
                // Rewinding is required because WriteObject leaves the position at the end, where
                // ReadObject would find no data.
                stream.Position = 0;
                return (T)serializer.ReadObject(stream);
            }
        }
    }

    /// <summary>
    /// A plug-in's protocol link of a parameter, as communication plug-ins hand them in.
    /// </summary>
    [DataContract]
    public class ParameterLink : IParametersCommunication
    {
        public ParameterLink(int id)
        {
            Id = id;
        }

        /// <summary>
        /// The private setter is enough, since DataContractSerializer assigns data members itself
        /// during deserialization without calling the constructor.
        /// </summary>
        [DataMember]
        public object Id { get; private set; }

        /// <summary>
        /// Returns a new empty list on each read, so this link adds no known types.
        /// </summary>
        public List<Type> KnownTypes => new List<Type>();
    }

    /// <summary>
    /// The offline communication, but reading back the given values and counting the reads.
    /// </summary>
    public class ReadBackCommunication : DeviceOfflineCommunication, IDeviceCommunication
    {
        public ReadBackCommunication() : base(new Dictionary<string, IDeviceService>(), null, null)
        {
        }

        /// <summary>
        /// Defaults to echoing the parameter's current value; a test can replace it to simulate a
        /// device that reports something else.
        /// </summary>
        public Func<Parameter, object> DeviceValue { get; set; } = parameter => parameter.Value;

        /// <summary>
        /// Starts at zero, so a test waiting on it blocks until a read has happened; each read adds
        /// one count.
        /// </summary>
        public SemaphoreSlim Reads { get; } = new SemaphoreSlim(0);

        /// <summary>
        /// Explicit re-implementation: only calls made through the IDeviceCommunication interface
        /// reach this method.
        /// </summary>
        Task<Dictionary<Parameter, object>> IDeviceCommunication.ReadParametersValues(IEnumerable<Parameter> parameters)
        {
            var values = new Dictionary<Parameter, object>();
            foreach (var parameter in parameters)
            {
                // Indexer assignment means a parameter listed twice keeps its last value instead
                // of throwing.
                values[parameter] = DeviceValue(parameter);
            }

            // Released only after all values are gathered, so a waiting test resumes once the
            // dictionary is complete.
            Reads.Release();
            return Task.FromResult(values);
        }
    }
}
