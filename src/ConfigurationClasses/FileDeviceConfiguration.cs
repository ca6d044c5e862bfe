/*
 * Immutable description of a device configuration whose payload is a file path. Every value is set
 * once in the constructor.
 */
using System;
using Configurer.CommonObjects.Interfaces;

namespace Configurer.CommonObjects.ConfigurationClasses {
	public class FileDeviceConfiguration : IDeviceConfiguration {
		public FileDeviceConfiguration(Guid uniqueId, string id, string name, string category, string version, string hash, string filePath) {
			UniqueId = uniqueId;
			Id = id;
			Name = name;
			Version = version;
			FilePath = filePath;
			Category = category;
			IdentityHash = hash;
		}

		public Guid UniqueId { get; }
		public string Id { get; }
		public string Name { get; }
		public string Version { get; }
		public string Category { get; }
		public string IdentityHash { get; }

		/// <summary>
		/// Typed as object to satisfy IDeviceConfiguration; here it is always the FilePath string.
		/// </summary>
		public object Bundle {
			get { return FilePath; }
		}

		public string FilePath { get; }
	}
}
