/*
 * Option descriptor with no data other than its serialized Name string.
 */
using System.Runtime.Serialization;
using Configurer.CommonObjects.Interfaces;

namespace Configurer.CommonObjects.Options
{
    [DataContract]
    public class ArchivingPeriodOption : IOption
    {
        [DataMember] public string Name { get; private set; } = "ArchivingPeriodOption";
    }
}
