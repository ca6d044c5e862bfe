/*
 * Three ways of resolving a device conflict, plus a factory that returns an asynchronous
 * resolution service for the chosen way.
 */
using System.Threading.Tasks;

namespace Configurer.CommonObjects.ConflictResolutionClasses
{
    public enum ConflictResolutionType
    {
        FlashingDevice,
        ReplaceDeviceInProject,
        AddDeviceToProject
    }

    public interface IConflictResolutionService
    {
        Task Resolve();
    }

    public interface IConflictResolutionFactory
    {
        IConflictResolutionService GetInstance(ConflictResolutionType type);
    }
}
