/*
 * Reads the minimum and maximum bounds of a numeric validator as a boxed pair.
 */
using System;
using Configurer.CommonObjects.DataValidators;
using Configurer.CommonObjects.Interfaces;

namespace Configurer.CommonObjects.Helpers
{
    public static class ParameterRangeHelper
    {
        public static Tuple<object, object> GetRange(IValidator validator) 
        {
            if (validator is BaseNumericValidator numericValidator)
            {
                return new Tuple<object, object>(numericValidator.MinValue, numericValidator.MaxValue);
            }
            // Any other validator, such as EnumValidator or BaseStringValidator, throws
            // NotSupportedException.
            throw new NotSupportedException();
        }
    }
}
