using System.Runtime.Serialization;

namespace Configurer.CommonObjects.ConfigurationClasses {
	/// <summary>
	/// An attribute of a device element, read and written through IDeviceCommunication.
	/// </summary>
	[DataContract]
	public class Attribute {
	}
}
