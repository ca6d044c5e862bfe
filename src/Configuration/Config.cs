/*
 * Settings of the configurer that the common objects depend on.
 */
using System;

namespace Jalmenex.Configuration
{
    public static class Config
    {
        /// <summary>
        /// Format version stamped on new projects; Project.IsUpToDateVersion compares a loaded
        /// project's Major and Minor with it.
        /// </summary>
        public static Version CurrentProjectVersion { get; } = new Version(1, 0);
    }
}
