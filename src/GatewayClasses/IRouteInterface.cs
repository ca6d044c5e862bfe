/*
 * Route item that can also be given an error message to show.
 */
namespace Configurer.CommonObjects.GatewayClasses
{
    public interface IRouteInterface : IRouteItem
    {
        void SetErrorMessage(string message);
    }
}
