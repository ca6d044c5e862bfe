/*
 * Sniffer packet exposing its header and its full byte serialization.
 */
namespace Configurer.CommonObjects.GatewayClasses
{
    public interface ISnifferPacket
    {
        ISnifferHeaderPacket Header { get; }
        byte[] GetBytes();
    }
}
