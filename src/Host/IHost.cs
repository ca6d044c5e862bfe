/*
 * Host contract exposing the available communication protocols and the current project, which can
 * be replaced.
 */
using System.Collections.Generic;
using Configurer.CommonObjects.CommunicationClasses;
using Configurer.CommonObjects.ProjectClasses;

namespace Configurer.CommonObjects.Host
{
    public interface IHost
    {
        IEnumerable<ICommunication> Communications { get; }
        Project Project { get; set; }
    }
}
