/*
 * Option that wraps an arbitrary serialized identifier and compares instances by that identifier.
 */
using System.Runtime.Serialization;
using Configurer.CommonObjects.Interfaces;

namespace Configurer.CommonObjects.Options
{
    [DataContract]
    public class AdditionalIdOption : IOption
    {
        public AdditionalIdOption(object id)
        {
            Id = id;
        }

        #region IOption Members
        [DataMember] public object Id { get; private set; }

        public string Name => "AdditionalIdOption";
        #endregion

        public override bool Equals(object obj)
        {
            var option = obj as AdditionalIdOption;

            // Only another AdditionalIdOption can match. Static object.Equals treats two null Ids
            // as equal and otherwise calls Id.Equals.
            return option != null && Equals(option);
        }

        protected bool Equals(AdditionalIdOption other)
        {
            return Equals(Id, other.Id);
        }

        public override int GetHashCode()
        {
            // A null Id hashes to 0, matching the null-equals-null rule.
            return Id?.GetHashCode() ?? 0;
        }
    }
}
