/*
 * Tests firmware versions and packages: VersionChecker pads or trims patterns to three parts and
 * compares versions, and a NuGet package written to a temporary folder is found through
 * FirmwarePackageRepositoryFactory and opened as a LocalPackage. The folder test builds and
 * deletes its own directory, so it leaves nothing behind.
 */
using System;
using System.IO;
using System.Linq;
using Configurer.CommonObjects.Firmware;
using NuGet;
using Xunit;

namespace Configurer.CommonObjects.Tests
{
    public class FirmwareTests
    {
        /// <summary>
        /// Missing parts are filled with zero, and a fourth part is dropped.
        /// </summary>
        [Theory]
        [InlineData("1", "1.0.0")]
        [InlineData("1.2", "1.2.0")]
        [InlineData("1.2.3.4", "1.2.3")]
        public void NormalizeGivesThreePartVersions(string pattern, string expected)
        {
            Assert.Equal(Version.Parse(expected), VersionChecker.Normalize(pattern));
        }

        [Fact]
        public void NormalizeRejectsNonNumericParts()
        {
            // A part that is not a number makes Normalize throw ArgumentException.
            Assert.Throws<ArgumentException>(() => VersionChecker.Normalize("1.x"));
        }

        /// <summary>
        /// The result is true when current is at least available; System.Version counts a missing
        /// fourth part as lower, so 1.2.3 is below 1.2.3.4.
        /// </summary>
        [Theory]
        [InlineData("1.2.3", "1.2.3", true)]
        [InlineData("1.5", "2.0", true)]
        [InlineData("1.2", "1.1.9", false)]
        [InlineData("1.2.3.4", "1.2.3.5", true)]
        [InlineData("1.2.3.4", "1.2.3", false)]
        public void CurrentVersionIsComparedPartByPart(string available, string current, bool equalOrHigher)
        {
            Assert.Equal(equalOrHigher, VersionChecker.IsCurrentVersionEqualOrHigher(Version.Parse(available), Version.Parse(current)));
        }

        [Fact]
        public void FolderFeedListsAFirmwarePackageThatOpensLocally()
        {
            var folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            try
            {
                var firmware = Path.Combine(folder, "firmware.bin");
                File.WriteAllBytes(firmware, new byte[] { 1, 2, 3 });
                // A minimal package needs an Id, a version, a description and an author; its one
                // content file holds three bytes.
                var builder = new PackageBuilder { Id = "Boiler.Firmware", Version = new SemanticVersion("1.2.3"), Description = "Boiler firmware" };
                builder.Authors.Add("Tests");
                builder.Files.Add(new PhysicalPackageFile { SourcePath = firmware, TargetPath = "content/firmware.bin" });
                var path = Path.Combine(folder, "Boiler.Firmware.1.2.3.nupkg");
                using (var stream = File.Create(path))
                {
                    builder.Save(stream);
                }

                // The repository reads the plain folder and finds the package by its Id.
                var found = FirmwarePackageRepositoryFactory.GetInstance(folder).FindPackagesById("Boiler.Firmware").Single();
                var local = new Firmware.LocalPackage(path);

                Assert.Equal(new SemanticVersion("1.2.3"), found.Version);
                Assert.Equal("Boiler.Firmware", local.Id);
                // SemanticVersion.Version gives 1.2.3, which equals the current 1.2.3 but is above
                // the current 1.1.
                Assert.True(VersionChecker.IsCurrentVersionEqualOrHigher(local.Version.Version, new Version(1, 2, 3)));
                Assert.False(VersionChecker.IsCurrentVersionEqualOrHigher(local.Version.Version, new Version(1, 1)));
            }
            finally
            {
                // The second argument deletes the folder together with the package and firmware
                // inside it.
                Directory.Delete(folder, true);
            }
        }
    }
}
