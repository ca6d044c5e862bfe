/*
 * Serial settings extended by one serialized integer, AddressLengthType, alongside the inherited
 * data contract members.
 */
using System.Runtime.Serialization;

namespace Configurer.CommonObjects.CommunicationClasses
{
    [DataContract]
    public class JalmenexCommunicationSettings : SerialCommunicationSettings
    {
        [DataMember]
        public int AddressLengthType { get; set; }
    }
}
