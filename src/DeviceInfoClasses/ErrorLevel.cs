/*
 * Severity of device information errors: Critical, AuthenticationRequired or Waring.
 */
namespace Configurer.CommonObjects.DeviceInfoClasses
{
    public enum ErrorLevel
    {
        Critical,
        AuthenticationRequired,
        Waring
    }
}
