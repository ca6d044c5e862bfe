/*
 * Option descriptor with a serialized Name and no other state, so instances compare by reference.
 */
using System.Runtime.Serialization;
using Configurer.CommonObjects.Interfaces;

namespace Configurer.CommonObjects.Options
{
    [DataContract]
    public class UniversalGatewayRouteOption : IOption
    {
        [DataMember] public string Name { get; private set; } = "UniversalGatewayRouteOption";
    }
}
