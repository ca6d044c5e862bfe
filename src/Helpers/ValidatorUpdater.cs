/*
 * Swaps decimal numeric validators for float ones, paired with ValueUpdater's conversion of
 * decimal values to float.
 */
using System;
using Configurer.CommonObjects.DataValidators;
using Configurer.CommonObjects.Interfaces;

namespace Configurer.CommonObjects.Helpers
{
    public static class ValidatorUpdater
    {
        public static bool IsNeedToUpdate(IValidator currentValidator)
        {
            if(currentValidator is NumericValidator<decimal>)
            {
                return true;
            }
            return false;
        }

        public static IValidator Update(IValidator currentValidator)
        {
            if(currentValidator is NumericValidator<decimal>)
            {
                // The replacement spans the whole float range and keeps none of the old decimal
                // bounds. Other validator types yield null, which IsNeedToUpdate predicts.
                return new NumericValidator<Single>(Single.MinValue, Single.MaxValue);
            }
            return null; 
        }
    }
}
