/*
 * Option descriptor that carries a settable ValueSize number alongside a Name fixed by its
 * initializer.
 */
using System.Runtime.Serialization;
using Configurer.CommonObjects.Interfaces;

namespace Configurer.CommonObjects.Options
{
    [DataContract]
    public class ArchiveOption : IOption
    {
        [DataMember] public long ValueSize { get; set; }

        [DataMember] public string Name { get; private set; } = "ArchiveOption";
    }
}
