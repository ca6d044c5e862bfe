/*
 * Data-contract serial port settings: title, address, port and line parameters, using the
 * System.IO.Ports Parity and StopBits enums. Every property is public, serialized and not
 * validated here.
 */
using System.IO.Ports;
using System.Runtime.Serialization;

namespace Configurer.CommonObjects.CommunicationClasses
{
    [DataContract]
    public class SerialCommunicationSettings : ICommunicationSettings
    {
        [DataMember]
        public string Title { get; set; }
        [DataMember]
        public string Address { get; set; }
        [DataMember]
        public int BaudRate { get; set; }
        [DataMember]
        public int DataBits { get; set; }
        [DataMember]
        public Parity Parity { get; set; }
        [DataMember]
        public StopBits StopBits { get; set; }
        [DataMember]
        public string Port { get; set; }
    }
}
