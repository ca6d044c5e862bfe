/*
 * Ways to pick firmware for an update: from a file, by selection, or the highest version.
 */
namespace Configurer.CommonObjects.Firmware
{
    public enum UpdateType
    {
        FromFile,
        BySelection,
        ToHighestVersion
    }
}
