/*
 * Contract giving an attribute communication object an identifier and a list of types.
 */
using System;
using System.Collections.Generic;

namespace Configurer.CommonObjects.CommunicationClasses
{
    public interface IAttributesCommunication
    {
        object Id { get; }
        List<Type> KnownTypes { get; }
    }
}
