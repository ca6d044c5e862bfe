/*
 * Option descriptor carrying a settable RoutesCount integer, serialized along with a Name fixed by
 * the initializer.
 */
using System.Runtime.Serialization;
using Configurer.CommonObjects.Interfaces;

namespace Configurer.CommonObjects.Options
{
    [DataContract]
    public class UniversalGatewayRoutesCountOption : IOption
    {
        [DataMember] public int RoutesCount { get; set; }

        [DataMember] public string Name { get; private set; } = "UniversalGatewayRoutesCountOption";
    }
}
