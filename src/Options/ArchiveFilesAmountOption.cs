/*
 * Option descriptor whose only data is a Name string, and the private setter lets deserialization
 * restore it.
 */
using System.Runtime.Serialization;
using Configurer.CommonObjects.Interfaces;

namespace Configurer.CommonObjects.Options
{
    [DataContract]
    public class ArchiveFilesAmountOption : IOption
    {
        [DataMember] public string Name { get; private set; } = "ArchiveFilesAmountOption";
    }
}
