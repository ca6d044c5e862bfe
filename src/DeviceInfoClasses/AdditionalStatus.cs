/*
 * Serializable pair of an error level and a message, compared by value, so two instances with the
 * same level and message are equal and hash alike.
 */
using System.Runtime.Serialization;

namespace Configurer.CommonObjects.DeviceInfoClasses
{   [DataContract]
    public class AdditionalStatus
    {
         [DataMember]
        public ErrorLevel ErrorLevel { get; private set; }
         [DataMember]
        public string Message { get; private set; }
        public AdditionalStatus(ErrorLevel level, string message)
        {
            ErrorLevel = level;
            this.Message = message;
        }

        public override bool Equals(object obj)
        {
            var other = obj as AdditionalStatus;
            if (other == null)
            {
                return false;
            }
            // string.Equals here is ordinal and treats two null messages as equal.
            return ErrorLevel == other.ErrorLevel && string.Equals(Message, other.Message);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // The hash is the level times 397 XOR the message hash, unchecked so overflow
                // wraps. A null message contributes 0.
                return ((int)ErrorLevel * 397) ^ (Message != null ? Message.GetHashCode() : 0);
            }
        }
    }
}
