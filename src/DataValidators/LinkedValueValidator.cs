/*
 * Validator that accepts every value, null included, and never sets LastErrorMessage, so it stays
 * null.
 */
using System.Runtime.Serialization;
using Jalmenex.Configurer.Localization.Properties;

using Configurer.CommonObjects.Interfaces;

namespace Configurer.CommonObjects.DataValidators
{
    [DataContract]
    public class LinkedValueValidator : IValidator
    {
        public bool Validate(object value)
        {
            return true;
        }

        public string LastErrorMessage { get; private set; }
    }
}
