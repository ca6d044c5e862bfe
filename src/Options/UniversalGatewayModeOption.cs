/*
 * Option descriptor carrying only a serialized Name, with no equality override, so instances
 * compare by reference.
 */
using System.Runtime.Serialization;
using Configurer.CommonObjects.Interfaces;

namespace Configurer.CommonObjects.Options
{
    [DataContract]
    public class UniversalGatewayModeOption : IOption
    {
        [DataMember] public string Name { get; private set; } = "UniversalGatewayModeOption";
    }
}
