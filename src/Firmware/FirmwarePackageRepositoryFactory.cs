/*
 * Returns a NuGet package repository created by PackageRepositoryFactory.Default, through which
 * package lookups are made.
 */
using NuGet;
using Jalmenex.Common.Tools.PathHelper;

namespace Configurer.CommonObjects.Firmware
{
    public static class FirmwarePackageRepositoryFactory
    {
        public static IPackageRepository GetInstance(string packageRepositoryAddress = "")
        {
            return PackageRepositoryFactory.Default.CreateRepository("http://appcontent.example:86/nuget");
        }
    }
}
