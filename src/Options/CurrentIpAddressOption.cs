/*
 * Option descriptor whose Name is its only serialized member, set by the initializer.
 */
using System.Runtime.Serialization;
using Configurer.CommonObjects.Interfaces;

namespace Configurer.CommonObjects.Options
{
    [DataContract]
    public class CurrentIpAddressOption : IOption
    {
        [DataMember] public string Name { get; private set; } = "CurrentIpAddressOption";
    }
}
