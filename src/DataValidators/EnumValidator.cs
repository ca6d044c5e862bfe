/*
 * Checks that the selected value of an enum parameter lies between two Enum bounds, inclusive, and
 * keeps the last error message. Validators compare by the bounds' titles.
 */
using System.Runtime.Serialization;
using Configurer.CommonObjects.ValueTypes;
using Jalmenex.Configurer.Localization.Properties;

using Configurer.CommonObjects.Interfaces;
using Enum = Configurer.CommonObjects.ValueTypes.Enum;

namespace Configurer.CommonObjects.DataValidators
{
    [DataContract]
    public class EnumValidator : IValidator
    {
        [DataMember] private readonly Enum _minValue;
        [DataMember] private readonly Enum _maxValue;

        public object MinValue
        {
            get { return _minValue; }
        }

        public object MaxValue
        {
            get { return _maxValue; }
        }

        #region IValidator Members
        /// <summary>
        /// Not serialized, and null until the first Validate call.
        /// </summary>
        public string LastErrorMessage { get; private set; }

        #endregion

        public EnumValidator(Enum minValue, Enum maxValue)
        {
            _minValue = minValue;
            _maxValue = maxValue;
        }

        public bool Validate(object value)
        {
            // This is a direct cast, so null or a value that is not an EnumValue throws instead of
            // returning false.
            var enumValue = (EnumValue) value;

            // Both ends are inclusive. With bounds whose Value is 1 and 4, a selection with Value
            // 0 or 5 fails with the range error and 4 passes.
            if (enumValue.SelectedValue.Value < _minValue.Value)
            {
                LastErrorMessage = Resources.ParamValueEnumRangeError;
                return false;
            }

            if (enumValue.SelectedValue.Value > _maxValue.Value)
            {
                LastErrorMessage = Resources.ParamValueEnumRangeError;
                return false;
            }

            LastErrorMessage = string.Empty;
            return true;
        }

        public override bool Equals(object obj)
        {
            var enumValidator = obj as EnumValidator;
            if (enumValidator == null)
            {
                return false;
            }

            return Equals(enumValidator);
        }

        protected bool Equals(EnumValidator other)
        {
            // Equality compares only the Title of each bound.
            return _minValue.Title == other._minValue.Title && _maxValue.Title == other._maxValue.Title;
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Combines the two bound Titles, as Equals compares them, as min times 397 XOR max,
                // wrapping on overflow.
                return ((_minValue.Title?.GetHashCode() ?? 0) * 397) ^ (_maxValue.Title?.GetHashCode() ?? 0);
            }
        }
    }
}
