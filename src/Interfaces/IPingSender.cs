/*
 * Declares one asynchronous ping operation whose result is a yes-or-no outcome.
 */
namespace Configurer.CommonObjects.Interfaces
{
    using System.Threading.Tasks;

    public interface IPingSender
    {
        /// <summary>
        /// Implementations decide what the returned bool means.
        /// </summary>
        Task<bool> Ping();
    }
}
