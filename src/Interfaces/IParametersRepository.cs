/*
 * Looks up a parameter communication object by id and maps a communication object back to its
 * Parameter.
 */
using Configurer.CommonObjects.CommunicationClasses;
using Configurer.CommonObjects.ConfigurationClasses;

namespace Configurer.CommonObjects.Interfaces
{
    public interface IParametersRepository
    {
        IParametersCommunication GetParameterCommunicationById(object id);

        Parameter GetParameterByCommunication(IParametersCommunication communication);
    }
}
