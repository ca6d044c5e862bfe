/*
 * Converts boxed decimal values to float, matching ValidatorUpdater's switch to float validators.
 */
using System;
using Configurer.CommonObjects.DataValidators;
using Configurer.CommonObjects.Interfaces;

namespace Configurer.CommonObjects.Helpers
{
    public static class ValueUpdater
    {
        public static bool IsNeedToUpdate(object value)
        {
            if (value is decimal)
            {
                return true;
            }
            return false;
        }

        public static object Update(object value)
        {
            if (value is decimal)
            {
                // Convert.ToSingle rounds to the nearest float, so precision beyond about seven
                // digits is lost. Non-decimal input returns null.
                return Convert.ToSingle(value);
            }
            return null;
        }
    }
}
