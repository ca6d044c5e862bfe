/*
 * Extends ICommunication for protocols that can find a device by IP address and port. For each
 * channel it supplies default IP, router, mask and DNS addresses. It also lists DHCP channels and
 * exposes a list of tip strings.
 */
using System.Collections.Generic;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Configurer.CommonObjects.CommunicationClasses;
using Configurer.CommonObjects.ProjectClasses;

namespace Configurer.CommonObjects.Interfaces
{
    public interface IDhcpConfigurableCommunication : ICommunication
    {
        IReadOnlyList <string> Tips { get; }
        IEnumerable<CommunicationChannel> DhcpChannels { get; }
        Task<Device> FindDeviceAsync(IPAddress address, int ipPort, string password, CancellationToken cancellationToken);

        IPAddress GetDefaultIp(CommunicationChannel channel);
        IPAddress GetDefaultRouter(CommunicationChannel channel);
        IPAddress GetDefaultMask(CommunicationChannel channel);
        IPAddress GetDefaultDns(CommunicationChannel channel);
    }
}
