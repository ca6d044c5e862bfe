/*
 * Range check for a single comparable type T, with inclusive bounds fixed at construction and
 * boxed through the base class. Equality and hashing follow the two bounds.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Jalmenex.Configurer.Localization.Properties;

namespace Configurer.CommonObjects.DataValidators
{
    [DataContract]
    public class NumericValidator<T> : BaseNumericValidator where T : IComparable
    {
        [DataMember] private readonly T _minValue;
        
        [DataMember] private readonly T _maxValue;

        public override object MinValue
        {
            get { return _minValue; }
        }

        public override object MaxValue
        {
            get { return _maxValue; }
        }

        public NumericValidator(T minValue, T maxValue)
        {
            _minValue = minValue;
            _maxValue = maxValue;
        }

        public override bool Validate(object value)
        {
            // A string is accepted without checks when T is not string, so for
            // NumericValidator<int> the text "abc" passes with an empty message.
            if(value is string && value.GetType() != typeof(T))
            {
                LastErrorMessage = string.Empty;
                return true;
            }
            else if (!(value is T))
            {
                // The type must match exactly, so a boxed int fails against
                // NumericValidator<long>, and null fails here too.
                LastErrorMessage = Resources.ParamValueWrongFormatError;
                return false;
            }

            var typedValue = (T) value;
            if (value is float)
            {
                // NaN passes without touching LastErrorMessage. Without this, float.CompareTo
                // ranks NaN below every number and it would fail the minimum check.
                var floatValue = (float)value;
                if (float.IsNaN(floatValue))
                {
                    return true;
                }
            }

            // Bounds are inclusive: with 0 and 100, -1 fails with the minimum message, 101 fails
            // with the maximum message, and 0 or 100 pass.
            if (typedValue.CompareTo(_minValue) < 0)
            {
                LastErrorMessage = string.Format(Resources.ParamValueMinRangeError, _minValue);
                return false;
            }

            if (typedValue.CompareTo(_maxValue) > 0)
            {
                LastErrorMessage = string.Format(Resources.ParamValueMaxRangeError, _maxValue);
                return false;
            }

            LastErrorMessage = string.Empty;
            return true;
        }

        #region Public
        public override string LastErrorMessage { get; protected set;}
        #endregion

        public override bool Equals(object obj)
        {
            // Only the same closed type matches, so a NumericValidator<float> never equals a
            // NumericValidator<double> with equal bounds.
            var primitiveValidator = obj as NumericValidator<T>;
            if (primitiveValidator == null)
            {
                return false;
            }

            return Equals(primitiveValidator);
        }

        protected bool Equals(NumericValidator<T> other)
        {
            return EqualityComparer<T>.Default.Equals(_minValue, other._minValue) && EqualityComparer<T>.Default.Equals(_maxValue, other._maxValue);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                return (EqualityComparer<T>.Default.GetHashCode(_minValue) * 397) ^ EqualityComparer<T>.Default.GetHashCode(_maxValue);
            }
        }
    }
}
