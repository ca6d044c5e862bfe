/*
 * Backs up devices by copying each device's parameters into its own Clipboard, keyed by the device
 * Guid. Each backup holds whatever Clipboard.Add stores for each parameter at the moment AddDevice
 * ran.
 */
using System;
using System.Collections.Generic;
using Configurer.CommonObjects.Interfaces;
using Configurer.CommonObjects.ProjectClasses;

namespace Configurer.CommonObjects.ConfigurationClasses {
	public class DeviceBackuper {
		private Dictionary<Guid, Clipboard> BackupedDevices { get; }

		public DeviceBackuper() {
			BackupedDevices = new Dictionary<Guid, Clipboard>();
		}

		public bool Contains(Guid deviceGuid) {
			return BackupedDevices.ContainsKey(deviceGuid);
		}

		public void AddDevice(Device device) {
			var deviceClipboard = new Clipboard();
			foreach (Parameter parameter in device.AllDeviceParameters) {
				deviceClipboard.Add(parameter);
			}

			// Dictionary.Add throws if this Guid is already backed up, so callers should check
			// Contains first.
			BackupedDevices.Add(device.Id, deviceClipboard);
		}

		/// <summary>
		/// An unknown Guid gives null rather than an exception.
		/// </summary>
		public Clipboard GetBackupedDevice(Guid deviceGuid) {
			return Contains(deviceGuid) ? BackupedDevices[deviceGuid] : null;
		}
	}
}
