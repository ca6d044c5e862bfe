/*
 * Progress report carrying one device found during a network scan, fixed at construction.
 */
using Configurer.CommonObjects.ProjectClasses;

namespace Configurer.CommonObjects.CommunicationClasses
{
    public class ScanNetworkAsyncProgress
    {
        public ScanNetworkAsyncProgress(Device device)
        {
            Device = device;
        }

        public Device Device { get; private set; }
    }
}
