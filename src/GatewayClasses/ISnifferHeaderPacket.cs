/*
 * Header of a sniffer packet that can serialize itself to bytes.
 */
namespace Configurer.CommonObjects.GatewayClasses
{
    public interface ISnifferHeaderPacket
    {
        byte[] GetBytes();
    }
}
