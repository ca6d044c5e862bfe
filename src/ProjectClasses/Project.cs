/*
 * Holds a project's ordered device list with its name, group name, format version and last-change
 * time for data-contract serialization. Adding, inserting or removing a device attaches or
 * detaches three device event handlers, stamps the change time and raises DevicesChanged. Devices
 * added while offline, and every device after loading, wait in a first-time offline list. An
 * online report then starts their parameter comparison on a background task. AddKnownTypes extends
 * a static type list that GetKnownTypes merges with Device.KnownTypes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using Configurer.CommonObjects.CommunicationClasses;
using Configurer.CommonObjects.ConfigurationClasses;
using Configurer.CommonObjects.Helpers;
using Jalmenex.Common.Tools.Logging;
using Jalmenex.Configuration;
using Jalmenex.Configurer.Localization.Properties;

namespace Configurer.CommonObjects.ProjectClasses
{
    [DataContract]
    public sealed class Project
    {
        /// <summary>
        /// Devices returns this list typed as IEnumerable. The methods below keep handler
        /// subscriptions and the change time in step with it.
        /// </summary>
        [DataMember(IsRequired = true)]
        private readonly List<Device> _devices = new List<Device>();

        private static readonly List<Type> KnownTypes;

        [DataMember(IsRequired = true)]
        private string _deviceGroupName;

        /// <summary>
        /// Not serialized, so OnDeserialized rebuilds it. Entries leave when they come online or
        /// are removed.
        /// </summary>
        private List<Device> _firstTimeOfflineDevices = new List<Device>();

        [DataMember] private DateTime _lastChagnesTime;

        public Project()
        {
            Version = Config.CurrentProjectVersion;
            ProjectName = Resources.DefaultProjectName;
        }

        public IEnumerable<Device> Devices => _devices;

        [DataMember]
        public string ProjectName { get; set; }

        [DataMember]
        public Version Version { get; private set; }

        public DateTime LastChagnesTime => _lastChagnesTime;

        public bool IsUpToDateVersion
        {
            get
            {
                Version currentVersion = Config.CurrentProjectVersion;

                // Compares only Major and Minor, so a saved 2.3.7 is up to date against a current
                // 2.3.0. A null Version makes both lifted comparisons false.
                return Version?.Major == currentVersion.Major && Version?.Minor == currentVersion.Minor;
            }
        }

        [field: NonSerialized]
        public event EventHandler DevicesChanged;

        public void AddDevice(Device device)
        {
            // Duplicates are found by Id and skipped, yet the change time is still refreshed and
            // DevicesChanged still fires.
            if (Devices.All(x => x.Id != device.Id))
            {
                _devices.Add(device);
                if (!device.IsDeviceOnline)
                {
                    _firstTimeOfflineDevices.Add(device);
                }
                // Devices already online get the online handler too, so their next online report
                // also starts the comparison.
                device.DeviceOnlineStatusChanged += OnDeviceOnlineStatusChanged;
                device.UserDeviceNameChanged += OnUserDeviceNameChanged;
                device.DeviceParameterChanged += OnDeviceParameterChanged;
            }
            RefreshLastChangesTime();
            OnDevicesChanged();
        }

        public void InsertDevice(Device anchor, Device device)
        {
            // An anchor not in the list ends the call with no event. An anchor at index 2 puts the
            // new device at index 3.
            if (!Devices.Contains(anchor))
            {
                return;
            }

            int anchorIndex = _devices.IndexOf(anchor);

            if (Devices.All(x => x.Id != device.Id))
            {
                _devices.Insert(anchorIndex + 1, device);
                if (!device.IsDeviceOnline)
                {
                    _firstTimeOfflineDevices.Add(device);
                }

                device.DeviceOnlineStatusChanged += OnDeviceOnlineStatusChanged;
                device.UserDeviceNameChanged += OnUserDeviceNameChanged;
                device.DeviceParameterChanged += OnDeviceParameterChanged;
            }

            RefreshLastChangesTime();
            OnDevicesChanged();
        }

        public void AddDevices(IEnumerable<Device> devices)
        {
            // The filter runs lazily as devices are added, so of two inputs sharing an Id only the
            // first is kept. The event fires even if nothing was added.
            foreach (Device device in devices.Where(device => Devices.All(x => x.Id != device.Id)))
            {
                _devices.Add(device);
                if (!device.IsDeviceOnline)
                {
                    _firstTimeOfflineDevices.Add(device);
                }
                device.DeviceOnlineStatusChanged += OnDeviceOnlineStatusChanged;
                device.UserDeviceNameChanged += OnUserDeviceNameChanged;
                device.DeviceParameterChanged += OnDeviceParameterChanged;
            }

            RefreshLastChangesTime();
            OnDevicesChanged();
        }

        public void RefreshLastChangesTime()
        {
            _lastChagnesTime = DateTime.Now;
        }

        public void RemoveDevice(Device device)
        {
            // Unknown devices are ignored with no event. Known ones lose all three handlers.
            if (!Devices.Contains(device))
            {
                return;
            }

            _devices.Remove(device);
            device.DeviceOnlineStatusChanged -= OnDeviceOnlineStatusChanged;
            device.UserDeviceNameChanged -= OnUserDeviceNameChanged;
            device.DeviceParameterChanged -= OnDeviceParameterChanged;

            if (_firstTimeOfflineDevices.Contains(device))
                _firstTimeOfflineDevices.Remove(device);
            RefreshLastChangesTime();
            OnDevicesChanged();
        }

        public string DeviceGroupName
        {
            get
            {
                return _deviceGroupName;
            }
            set
            {
                // A repeated value leaves the change time alone. A new one refreshes it but raises
                // no DevicesChanged.
                if (value == _deviceGroupName)
                {
                    return;
                }

                _deviceGroupName = value;
                RefreshLastChangesTime();
            }
        }

        private void OnDevicesChanged()
        {
            DevicesChanged?.Invoke(this, EventArgs.Empty);
        }

        private void OnDeviceOnlineStatusChanged(object sender, bool isOnline)
        {
            try
            {
                // Offline reports, non-Device senders and conflicted devices return early with the
                // handler still attached, so a later online report is handled again.
                if (!isOnline)
                {
                    return;
                }

                var device = sender as Device;
                if (device == null)
                {
                    return;
                }

                if (device.IsDeviceConflict)
                {
                    return;
                }

                // The comparison runs on a thread-pool task that is not awaited, so its exceptions
                // stay in that task and never reach the catch below.
                Task.Factory.StartNew(device.CheckParameterValuesForDifference);

                _firstTimeOfflineDevices.Remove(device);
                // Detaching makes the comparison run once per device. RemoveDevice's later detach
                // is then a no-op.
                device.DeviceOnlineStatusChanged -= OnDeviceOnlineStatusChanged;
            }
            catch (Exception exception)
            {
                // Exceptions are logged and not rethrown, so they never propagate back to the
                // device raising the event.
                JalmenexLogging.LogErrorException(typeof(Project), nameof(OnDeviceOnlineStatusChanged), "", exception);
            }
        }

        private void OnUserDeviceNameChanged(object sender, bool isChanged)
        {
            RefreshLastChangesTime();
        }

        private void OnDeviceParameterChanged(object sender, EventArgs eventArgs)
        {
            RefreshLastChangesTime();
        }

        [OnDeserialized]
        private void OnDeserialized(StreamingContext context)
        {
            // DataContractSerializer runs neither constructors nor field initializers, so this
            // list would be null here. Every loaded device starts as first-time offline.
            _firstTimeOfflineDevices = new List<Device>();
            _firstTimeOfflineDevices.AddRange(Devices);
            foreach (Device device in _firstTimeOfflineDevices)
            {
                device.DeviceOnlineStatusChanged += OnDeviceOnlineStatusChanged;
                device.UserDeviceNameChanged += OnUserDeviceNameChanged;
                device.DeviceParameterChanged += OnDeviceParameterChanged;
            }
        }

        /// <summary>
        /// Builds a new list each call, so a type present in both sources appears twice.
        /// </summary>
        public List<Type> GetKnownTypes()
        {
            var list = new List<Type>();
            list.AddRange(Device.KnownTypes);
            list.AddRange(KnownTypes);

            return list;
        }

        public static void AddKnownTypes(IEnumerable<Type> knownTypes)
        {
            foreach (Type knownType in knownTypes)
            {
                if (!KnownTypes.Contains(knownType))
                {
                    KnownTypes.Add(knownType);
                }
            }
        }

        static Project()
        {
            KnownTypes = new List<Type>()
            {
                typeof(Project), typeof(EventHandler), typeof(Device), typeof(Parameter),
                typeof(DeviceOfflineCommunication)
            };
        }
    }
}
