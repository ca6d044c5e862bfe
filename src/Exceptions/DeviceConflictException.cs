/*
 * Exception for a device conflict that carries the device's address, a Guid and an IsMxDevice
 * flag, which defaults to false.
 */
using System;

namespace Configurer.CommonObjects.Exceptions
{
    public class DeviceConflictException : Exception
    {
        public bool IsMxDevice { get; }
        /// <summary>
        /// This overload leaves the base message at its default. The other overload passes the
        /// address as the message along with the inner exception.
        /// </summary>
        public DeviceConflictException(string deviceAddress, Guid deviceId, bool isMxDevice = false)
        {
            DeviceAddress = deviceAddress;
            DeviceId = deviceId;
            IsMxDevice = isMxDevice;
        }

        public DeviceConflictException(string deviceAddress, Guid deviceId, Exception innerException, bool isMxDevice = false)
            : base(deviceAddress, innerException)
        {
            DeviceAddress = deviceAddress;
            DeviceId = deviceId;
            IsMxDevice = isMxDevice;
        }




        public Guid DeviceId { get; }
        public string DeviceAddress { get; }
    }

}
