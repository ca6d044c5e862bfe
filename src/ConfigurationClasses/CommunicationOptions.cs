/*
 * Defines six data-contract option types, each implementing IOption and carrying only a serialized
 * Name preset to its own class name. With no other data, the type and its Name are what identify
 * the option. The private setters keep Name fixed for callers while still letting the
 * data-contract serializer restore it.
 */
using System.Runtime.Serialization;
using Configurer.CommonObjects.Interfaces;

namespace Configurer.CommonObjects.ConfigurationClasses {
	[DataContract]
	public class CommunicationConfigurationOption : IOption {
		[DataMember]
		public string Name { get; private set; } = "CommunicationConfigurationOption";
	}

	[DataContract]
	public class NetworkCommunicationConfigurationOption : IOption {
		[DataMember]
		public string Name { get; private set; } = "NetworkCommunicationConfigurationOption";
	}

	[DataContract]
	public class NetworkCommunicationOption : IOption {
		[DataMember]
		public string Name { get; private set; } = "NetworkCommunicationOption";
	}

	[DataContract]
	public class CommunicationOption : IOption {
		[DataMember]
		public string Name { get; private set; } = "CommunicationOption";
	}

	[DataContract]
	public class UARTCommunicationOption : IOption {
		[DataMember]
		public string Name { get; private set; } = "UARTCommunicationOption";
	}

	/// <summary>
	/// Follows the same pattern as the communication options above, with its own class name as
	/// Name.
	/// </summary>
	[DataContract]
	public class TimeSettingsOption : IOption {
		[DataMember]
		public string Name { get; private set; } = "TimeSettingsOption";
	}
}
