/*
 * Access levels for an element: read and write, read only, write only, or none.
 */
namespace Configurer.CommonObjects.ConfigurationClasses
{
    public enum AccessRights
    {
        ReadWrite,
        Read,
        Write,
        None
    }
}
