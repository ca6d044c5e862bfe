namespace Configurer.CommonObjects.CommunicationClasses
{
    /// <summary>
    /// Marker for a link's connection settings, such as serial or TCP.
    /// </summary>
    public interface ICommunicationSettings
    {
    }
}
