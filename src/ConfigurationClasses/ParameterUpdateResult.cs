/*
 * Outcome of updating a parameter: applied, or rejected as out of range.
 */
namespace Configurer.CommonObjects.ConfigurationClasses
{
    public enum ParameterUpdateResult
    {
        Success,
        OutOfRange
    }
}
