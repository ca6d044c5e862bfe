/*
 * Option descriptor holding just a serialized Name, which can be set only inside the class.
 */
using System.Runtime.Serialization;
using Configurer.CommonObjects.Interfaces;

namespace Configurer.CommonObjects.Options
{
    [DataContract]
    public class CurrentTcpPortOption : IOption
    {
        [DataMember] public string Name { get; private set; } = "CurrentTcpPortOption";
    }
}
