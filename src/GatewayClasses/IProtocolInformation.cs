/*
 * Settable collection of ParameterInformation entries describing a protocol.
 */
using System.Collections.Generic;

namespace Configurer.CommonObjects.GatewayClasses
{
    public interface IProtocolInformation
    {
        IEnumerable<ParameterInformation> Info { get; set; }
    }
}
