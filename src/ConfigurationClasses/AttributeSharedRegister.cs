/*
 * Data-contract holder for one unsigned 16-bit register value.
 */
using System.Runtime.Serialization;

namespace Configurer.CommonObjects.ConfigurationClasses {
	[DataContract]
	public class AttributeSharedRegister {
		[DataMember]
		public ushort Value { get; set; }
	}
}
