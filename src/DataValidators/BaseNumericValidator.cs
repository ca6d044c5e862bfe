/*
 * Common base for numeric validators, which adds boxed minimum and maximum bounds to the
 * IValidator contract.
 */
using System.Runtime.Serialization;
using Configurer.CommonObjects.ValueTypes;
using Jalmenex.Configurer.Localization.Properties;
using Configurer.CommonObjects.Interfaces;

#pragma warning disable CA2119 // Seal methods that satisfy private interfaces
namespace Configurer.CommonObjects.DataValidators
{
    [DataContract]
    public abstract class BaseNumericValidator : IValidator
    {
        #region IValidator Members
        public abstract bool Validate(object value);

        public abstract string LastErrorMessage { get; protected set; }
        #endregion

        #region Public

        /// <summary>
        /// Bounds are boxed as object so ParameterRangeHelper.GetRange can read them without
        /// knowing the numeric type.
        /// </summary>
        public abstract object MinValue { get; }

        public abstract object MaxValue { get; }
        #endregion
    }
}
