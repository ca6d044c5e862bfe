/*
 * Asynchronous raw byte channel that writes a message and reads bytes, optionally reading a
 * requested count.
 */
using System.Threading.Tasks;

namespace Configurer.CommonObjects.CommunicationClasses
{
    public interface ISnifferCommunication
    {
        Task WriteDataAsync(byte[] message);

        Task<byte[]> ReadDataAsync();
        Task<byte[]> ReadDataAsync(int count);
    }
}
