/*
 * Exception with no extra data, and only the parameterless constructor exists.
 */
using System;

namespace Configurer.CommonObjects.Exceptions
{
    public class ParameterErrorValueException : Exception
    {
        public ParameterErrorValueException()
        {
        }
    }
}
