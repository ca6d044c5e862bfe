/*
 * Contract for objects that report password protection and check a candidate password.
 */
namespace Configurer.CommonObjects.CommunicationClasses
{
    public interface IPasswordProtected
    {
        bool IsPasswordProtected { get; }
        bool VerifyPassword(string password);
    }
}
