/*
 * Pins down each validator's accept or reject decision together with the LastErrorMessage it
 * leaves, then the range helper and the updaters that turn decimal values and validators into
 * float ones. Each theory case builds a fresh validator, so the message checked comes from the
 * single Validate call just made.
 */
using System;
using System.Collections.Generic;
using Configurer.CommonObjects.DataValidators;
using Configurer.CommonObjects.Helpers;
using Configurer.CommonObjects.Interfaces;
using Configurer.CommonObjects.ValueTypes;
using Xunit;
using Enum = Configurer.CommonObjects.ValueTypes.Enum;

namespace Configurer.CommonObjects.Tests
{
    public class ValidatorTests
    {
        /// <summary>
        /// Shared by the numeric and string cases for a value of the wrong runtime type.
        /// </summary>
        private const string WrongFormat = "The value has a wrong format.";

        /// <summary>
        /// Bounds are inclusive: 85 passes while -41 and 86 sit one past each end. An int 5 fails
        /// as wrong format although it lies in range, so no conversion to float takes place; a
        /// string passes with an empty message, and NaN passes leaving the message null rather than
        /// empty.
        /// </summary>
        [Theory]
        [InlineData(85f, true, "")]
        [InlineData(-41f, false, "The value is less than the minimum -40.")]
        [InlineData(86f, false, "The value is greater than the maximum 85.")]
        [InlineData(5, false, WrongFormat)]
        [InlineData("abc", true, "")]
        [InlineData(float.NaN, true, null)]
        public void NumericValidatorChecksTypeAndInclusiveBounds(object value, bool valid, string message)
        {
            var validator = new NumericValidator<float>(-40f, 85f);

            Assert.Equal(valid, validator.Validate(value));
            Assert.Equal(message, validator.LastErrorMessage);
        }

        /// <summary>
        /// With a limit of 5, hello (5 characters) passes and hello! (6) fails, so the limit is
        /// inclusive; a number is not text and gets WrongFormat.
        /// </summary>
        [Theory]
        [InlineData("hello", true, "")]
        [InlineData("hello!", false, "The text is too long. Maximum length: 5")]
        [InlineData(5, false, WrongFormat)]
        public void StringValidatorAcceptsOnlyTextUpToItsLength(object value, bool valid, string message)
        {
            var validator = new BaseStringValidator(5);

            Assert.Equal(valid, validator.Validate(value));
            Assert.Equal(message, validator.LastErrorMessage);
        }

        [Theory]
        [InlineData(0, false)]
        [InlineData(4, true)]
        [InlineData(5, false)]
        public void EnumValidatorAcceptsSelectionsBetweenItsBounds(int selected, bool valid)
        {
            // Values are 0, 1, 4 and 5 with bounds Low (1) and High (4): 0 and 5 lie just outside,
            // and 4 is the upper bound itself.
            var values = new List<Enum> { new Enum("Off", 0), new Enum("Low", 1), new Enum("High", 4), new Enum("Boost", 5) };
            var validator = new EnumValidator(values[1], values[2]);

            // Find picks the Enum whose Value equals selected; every case value exists in the
            // list, so it never returns null here.
            Assert.Equal(valid, validator.Validate(new EnumValue(values, values.Find(value => value.Value == selected))));
            // A passing selection leaves an empty message, a failing one the range message.
            Assert.Equal(valid ? "" : "The selected value is out of the allowed range.", validator.LastErrorMessage);
        }

        [Fact]
        public void LinkedValuesAreAlwaysValid()
        {
            var validator = new LinkedValueValidator();

            // Even null passes, and the message stays null rather than empty.
            Assert.True(validator.Validate(null));
            Assert.Null(validator.LastErrorMessage);
        }

        [Fact]
        public void RangeIsReadFromNumericValidatorsOnly()
        {
            // GetRange returns min and max boxed as objects in a Tuple, which compare equal to the
            // float literals.
            Assert.Equal(Tuple.Create<object, object>(-40f, 85f), ParameterRangeHelper.GetRange(new NumericValidator<float>(-40f, 85f)));

            var others = new IValidator[] { new BaseStringValidator(5), new EnumValidator(new Enum("A", 0), new Enum("B", 1)), new LinkedValueValidator() };
            foreach (var validator in others)
            {
                // Every other validator kind, including EnumValidator with its own bounds, makes
                // GetRange throw NotSupportedException.
                Assert.Throws<NotSupportedException>(() => ParameterRangeHelper.GetRange(validator));
            }
        }

        [Fact]
        public void DecimalValuesAndValidatorsBecomeFloatOnes()
        {
            // A decimal value is flagged and converted to the float of the same number; a float
            // needs no update, and Update returns null for it.
            Assert.True(ValueUpdater.IsNeedToUpdate(1.25m));
            Assert.Equal(1.25f, ValueUpdater.Update(1.25m));
            Assert.False(ValueUpdater.IsNeedToUpdate(1.25f));
            Assert.Null(ValueUpdater.Update(1.25f));

            var decimalValidator = new NumericValidator<decimal>(0m, 10m);
            Assert.True(ValidatorUpdater.IsNeedToUpdate(decimalValidator));
            // The converted validator does not keep 0..10 but spans the whole float range; this
            // equality holds only because NumericValidator compares by its bounds.
            Assert.Equal(new NumericValidator<float>(float.MinValue, float.MaxValue), ValidatorUpdater.Update(decimalValidator));
            Assert.False(ValidatorUpdater.IsNeedToUpdate(new NumericValidator<float>(0f, 10f)));
            Assert.Null(ValidatorUpdater.Update(new NumericValidator<float>(0f, 10f)));
        }
    }
}
