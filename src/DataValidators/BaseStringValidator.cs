/*
 * Accepts strings no longer than a maximum length fixed at construction and records the reason for
 * the last rejection. Validators compare by that maximum alone.
 */
using System.Runtime.Serialization;
using Configurer.CommonObjects.ValueTypes;
using Jalmenex.Configurer.Localization.Properties;
using Configurer.CommonObjects.Interfaces;

namespace Configurer.CommonObjects.DataValidators
{
    [DataContract]
    public class BaseStringValidator : IValidator
    {
        [DataMember] private readonly int _stringMaxSize;

        public BaseStringValidator(int valueSize)
        {
            _stringMaxSize = valueSize;
        }

        #region IValidator Members
        /// <summary>
        /// Anything that is not a string, null included, fails with the format error. With a limit
        /// of 5, "hello" passes and "hello!" fails with the length message followed by 5.
        /// </summary>
        public bool Validate(object value)
        {
            var parameterValue = value as string;

            if (parameterValue == null)
            {
                LastErrorMessage = Resources.ParamValueWrongFormatError;
                return false;
            }

            if (parameterValue.Length > _stringMaxSize)
            {
                LastErrorMessage = string.Format("{0} {1}", Resources.StringMaxLengthError, _stringMaxSize);
                return false;
            }

            LastErrorMessage = string.Empty;
            return true;
        }

        /// <summary>
        /// Null until Validate first runs and reset to empty on success. It is not serialized.
        /// </summary>
        public string LastErrorMessage { get; private set; }
        #endregion

        public override bool Equals(object obj)
        {
            var baseStringValidator = obj as BaseStringValidator;
            if (baseStringValidator == null)
            {
                return false;
            }

            return Equals(baseStringValidator);
        }

        protected bool Equals(BaseStringValidator other)
        {
            return _stringMaxSize == other._stringMaxSize;
        }

        public override int GetHashCode()
        {
            return _stringMaxSize;
        }
    }
}
