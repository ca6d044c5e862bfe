/*
 * States a device online check can report, from Offline to several qualified online variants.
 */
namespace Configurer.CommonObjects.CommunicationClasses
{
    public enum DeviceOnlineStatus
    {
        Offline,
        Online,
        OnlineProtected,
        OnlineTreeMismatch,
        OnlineVersionMismatch,
        OnlineTreeMismatchMx
    }
}
