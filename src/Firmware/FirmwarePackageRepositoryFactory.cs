/*
 * Returns a NuGet package repository created by PackageRepositoryFactory.Default, through which
 * package lookups are made. An empty address opens the default firmware feed.
 */
using NuGet;

namespace Configurer.CommonObjects.Firmware
{
    public static class FirmwarePackageRepositoryFactory
    {
        public static IPackageRepository GetInstance(string packageRepositoryAddress = "")
        {
            return PackageRepositoryFactory.Default.CreateRepository(string.IsNullOrEmpty(packageRepositoryAddress) ? "http://appcontent.example:86/nuget" : packageRepositoryAddress);
        }
    }
}
