/*
 * Exception carrying a device address, with an optional inner exception.
 */
using System;

namespace Configurer.CommonObjects.Exceptions
{
    public class DeviceOfflineException : Exception
    {
        public DeviceOfflineException(string deviceAddress)
        {
            DeviceAddress = deviceAddress;
        }

        /// <summary>
        /// Here the address also becomes the exception message. The single-argument constructor
        /// leaves the default message.
        /// </summary>
        public DeviceOfflineException(string deviceAddress, Exception innerException) : base(deviceAddress, innerException)
        {
            DeviceAddress = deviceAddress;
        }

        public string DeviceAddress { get; private set; }
    }
}
