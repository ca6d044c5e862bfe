/*
 * Serialized TCP endpoint settings; after deserialization an empty IpPort is set to "502", while a
 * null port is left as it is.
 */
using System.Runtime.Serialization;

namespace Configurer.CommonObjects.CommunicationClasses
{
    [DataContract]
    public class TcpCommunicationSettings : ICommunicationSettings
    {
        [DataMember]
        public string IpAddress { get; set; }
        [DataMember]
        public string IpPort { get; set; }

        [OnDeserialized]
        void OnDeserialized(StreamingContext context)
        {
            if (IpPort == string.Empty) IpPort = "502";
        }
    }
}
