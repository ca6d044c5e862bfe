/*
 * Option descriptor with a Name fixed by its initializer and restored on deserialization.
 */
using System.Runtime.Serialization;
using Configurer.CommonObjects.Interfaces;

namespace Configurer.CommonObjects.Options
{
    [DataContract]
    public class ArchiveVolumeOption : IOption
    {
        [DataMember] public string Name { get; private set; } = "ArchiveVolumeOption";
    }
}
