/*
 * Opens a NuGet zip package from a file. PackagePath is separate and left for callers to set.
 */
using NuGet;

namespace Configurer.CommonObjects.Firmware
{
    public class LocalPackage : ZipPackage
    {
        public LocalPackage(string filePath)
            : base(filePath)
        {
        }

        public string PackagePath { get; set; }
    }
}
