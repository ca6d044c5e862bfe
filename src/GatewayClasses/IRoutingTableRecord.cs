namespace Configurer.CommonObjects.GatewayClasses
{
    /// <summary>
    /// Marker for one record of a gateway routing table.
    /// </summary>
    public interface IRoutingTableRecord
    {
    }
}
