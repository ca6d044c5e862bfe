/*
 * A device of the project: its communication, its root parameter catalogue and the user's name for
 * it. It relays each parameter's value change as DeviceParameterChanged, and compares its
 * parameters with the values the device reports, marking the differing ones with ConflictStatus.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Configurer.CommonObjects.CommunicationClasses;
using Configurer.CommonObjects.ConfigurationClasses;
using Configurer.CommonObjects.DataValidators;
using Configurer.CommonObjects.Helpers;
using Configurer.CommonObjects.Options;
using Configurer.CommonObjects.ValueTypes;

namespace Configurer.CommonObjects.ProjectClasses
{
    /// <summary>
    /// IsReference writes one Device object once and refers to it from anywhere else in the same
    /// graph, such as its communication's back-link; a loaded project's tests show that link
    /// pointing at the loaded device.
    /// </summary>
    [DataContract(IsReference = true)]
    public class Device
    {
        /// <summary>
        /// The field is saved rather than the property, so loading sets the name without raising
        /// UserDeviceNameChanged.
        /// </summary>
        [DataMember]
        private string _userDeviceName;

        private bool _isDeviceOnline;

        /// <summary>
        /// The constructor links the communication back to this device and subscribes to the tree
        /// as it is now, so parameters added to a catalogue later raise no DeviceParameterChanged;
        /// a null communication throws at the back-link.
        /// </summary>
        public Device(IDeviceCommunication communication, ParameterCatalogue rootCatalogue)
        {
            // The deserializer does not run this constructor, so a loaded device keeps its saved
            // Id instead of getting a new one.
            Id = Guid.NewGuid();
            Communication = communication;
            RootCatalogue = rootCatalogue;
            communication.CurrentDevice = this;
            SubscribeToParameters();
        }

        [DataMember]
        public Guid Id { get; private set; }

        [DataMember]
        public IDeviceCommunication Communication { get; private set; }

        [DataMember]
        public ParameterCatalogue RootCatalogue { get; private set; }

        /// <summary>
        /// Every parameter of the catalogue tree, the root's first.
        /// </summary>
        public IEnumerable<Parameter> AllDeviceParameters => GetParameters(RootCatalogue);

        public string UserDeviceName
        {
            get { return _userDeviceName; }
            set
            {
                // Setting the same name again raises nothing.
                if (value == _userDeviceName)
                {
                    return;
                }

                _userDeviceName = value;
                // The event always passes true, whatever the new name is.
                UserDeviceNameChanged?.Invoke(this, true);
            }
        }

        /// <summary>
        /// Not saved: a loaded device starts offline until its communication reports otherwise.
        /// </summary>
        public bool IsDeviceOnline
        {
            get { return _isDeviceOnline; }
            set
            {
                if (value == _isDeviceOnline)
                {
                    return;
                }

                _isDeviceOnline = value;
                // The event passes the new online state.
                DeviceOnlineStatusChanged?.Invoke(this, value);
            }
        }

        /// <summary>
        /// This is set only by CheckParameterValuesForDifference and is not saved, so a loaded
        /// device starts with false.
        /// </summary>
        public bool IsDeviceConflict { get; private set; }

        [field: NonSerialized]
        public event EventHandler<bool> DeviceOnlineStatusChanged;

        [field: NonSerialized]
        public event EventHandler<bool> UserDeviceNameChanged;

        [field: NonSerialized]
        public event EventHandler DeviceParameterChanged;

        /// <summary>
        /// Parameters the device did not report keep their status.
        /// </summary>
        public void CheckParameterValuesForDifference()
        {
            // The tree is materialized once, so the same Parameter objects are sent to the read
            // and later used as dictionary keys.
            var parameters = AllDeviceParameters.ToList();
            // The caller is blocked until the asynchronous read completes.
            var deviceValues = AsyncHelper.RunSync(() => Communication.ReadParametersValues(parameters));
            // One ConflictStatus object is shared by every parameter flagged in this pass.
            var conflictStatus = new ConflictStatus();
            var isConflict = false;
            foreach (var parameter in parameters)
            {
                object deviceValue;
                if (!deviceValues.TryGetValue(parameter, out deviceValue))
                {
                    continue;
                }

                // object.Equals compares type as well as value: a reported 21.5f equals a local
                // 21.5f, but a reported double 21.5 would count as a conflict.
                if (!Equals(deviceValue, parameter.Value))
                {
                    parameter.Status = conflictStatus;
                    isConflict = true;
                }
                else if (conflictStatus.Equals(parameter.Status))
                {
                    parameter.Status = null;
                }
            }

            // The flag reflects only this pass; for example, a device that reports Name as "Fan"
            // while the local value is "Pump" gives true.
            IsDeviceConflict = isConflict;
        }

        /// <summary>
        /// The data-contract types a saved device can hold besides the declared ones.
        /// </summary>
        public static IEnumerable<Type> KnownTypes
        {
            get
            {
                // NumericValidator<T> is closed over each of these eleven types, so a validator
                // for any of them can be saved.
                var numericTypes = new[]
                {
                    typeof(byte), typeof(sbyte), typeof(short), typeof(ushort), typeof(int), typeof(uint),
                    typeof(long), typeof(ulong), typeof(float), typeof(double), typeof(decimal)
                };
                // A new list is built on every read of this property.
                return new List<Type>
                {
                    typeof(Device), typeof(Parameter), typeof(ParameterCatalogue), typeof(DeviceOfflineCommunication),
                    typeof(BaseStringValidator), typeof(EnumValidator), typeof(LinkedValueValidator),
                    typeof(EnumValue), typeof(ValueTypes.Enum), typeof(List<ValueTypes.Enum>),
                    typeof(AdditionalIdOption), typeof(ArchiveFilesAmountOption), typeof(ArchiveOption),
                    typeof(ArchiveVolumeOption), typeof(ArchivingPeriodOption), typeof(CurrentIpAddressOption),
                    typeof(CurrentTcpPortOption), typeof(UniversalGatewayModeOption), typeof(UniversalGatewayRouteOption),
                    typeof(UniversalGatewayRoutesCountOption), typeof(CommunicationConfigurationOption),
                    typeof(NetworkCommunicationConfigurationOption), typeof(NetworkCommunicationOption),
                    typeof(CommunicationOption), typeof(UARTCommunicationOption), typeof(TimeSettingsOption)
                }.Concat(numericTypes.Select(type => typeof(NumericValidator<>).MakeGenericType(type)));
            }
        }

        private static IEnumerable<Parameter> GetParameters(ParameterCatalogue catalogue)
        {
            // The walk is depth-first with each catalogue's own parameters ahead of its
            // sub-catalogues; in the example tree this gives Temperature, then Name, then Mode.
            return catalogue.Parameters.Concat(catalogue.SubCatalogues.SelectMany(GetParameters));
        }

        private void OnParameterValueChanged(object sender, EventArgs eventArgs)
        {
            // The sender is dropped, so subscribers learn only that some parameter changed, not
            // which one.
            DeviceParameterChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// The handler is added once per call, and this runs once from the constructor and once
        /// after loading.
        /// </summary>
        private void SubscribeToParameters()
        {
            foreach (var parameter in AllDeviceParameters)
            {
                parameter.ValueChanged += OnParameterValueChanged;
            }
        }

        /// <summary>
        /// Loading skips the constructor and ValueChanged handlers are not saved, so without this a
        /// loaded device would stop relaying parameter changes.
        /// </summary>
        [OnDeserialized]
        private void OnDeserialized(StreamingContext context)
        {
            SubscribeToParameters();
        }
    }
}
