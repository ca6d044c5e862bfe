/*
 * Describes a device configuration by Guid, id, name, version, category, identity hash and an
 * untyped bundle.
 */
using System;

namespace Configurer.CommonObjects.Interfaces
{
    public interface IDeviceConfiguration
    {
        Guid UniqueId { get; }
        string Id { get; }
        string Name { get; }
        string Version { get; }
        string Category { get; }
        string IdentityHash { get; }
        Object Bundle { get; }
    }
}
