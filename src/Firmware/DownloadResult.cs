/*
 * Outcome of a firmware download: success, error, or already installed.
 */
namespace Configurer.CommonObjects.Firmware
{
    public enum DownloadResult
    {
        Success,
        Error,
        AlreadyInstalled
    }
}
