/*
 * Tests devices and their helpers: marking conflicts against reported values, relaying changes
 * after loading, the offline communication, the device backup and clipboard, and catalogue names,
 * clones and depth. Devices come from TestDevices.Create, which gives a numeric parameter first
 * and a name parameter last. The private classes at the end serve as a clipboard item without
 * ICloneable and as a service that implements two interfaces.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Configurer.CommonObjects.CommunicationClasses;
using Configurer.CommonObjects.ConfigurationClasses;
using Configurer.CommonObjects.Helpers;
using Configurer.CommonObjects.Interfaces;
using Configurer.CommonObjects.ProjectClasses;
using Configurer.CommonObjects.Services;
using Xunit;

namespace Configurer.CommonObjects.Tests
{
    public class DeviceTests
    {
        [Fact]
        public void ValueComparisonMarksTheDifferingParametersWithConflictStatus()
        {
            // The fake device reports "Fan" for Name and the local value for every other
            // parameter.
            var communication = new ReadBackCommunication { DeviceValue = parameter => parameter.Name == "Name" ? "Fan" : parameter.Value };
            var device = TestDevices.Create(communication: communication);
            var temperature = device.AllDeviceParameters.First();
            var name = device.AllDeviceParameters.Last();
            // A conflict left from before must be cleared, because Temperature now matches the
            // reported value.
            temperature.Status = new ConflictStatus();

            device.CheckParameterValuesForDifference();

            Assert.Null(temperature.Status);
            Assert.IsType<ConflictStatus>(name.Status);
            Assert.True(device.IsDeviceConflict);

            // Once the local name matches the reported "Fan", a second check clears both the
            // status and the device flag.
            name.Value = "Fan";
            device.CheckParameterValuesForDifference();
            Assert.Null(name.Status);
            Assert.False(device.IsDeviceConflict);
        }

        [Fact]
        public void LoadedDeviceStillRelaysParameterChanges()
        {
            var loaded = TestDevices.RoundTrip(TestDevices.Create(), Device.KnownTypes);
            var changes = 0;
            loaded.DeviceParameterChanged += (sender, args) => changes++;

            loaded.AllDeviceParameters.Last().Value = "Fan";
            // The second identical set raises nothing, so the single change counted here shows the
            // loaded device subscribed again.
            loaded.AllDeviceParameters.Last().Value = "Fan";

            Assert.Equal(1, changes);
            // The reference-preserving contracts keep the parameter's Parent as the very catalogue
            // object that was loaded.
            Assert.Same(loaded.RootCatalogue, loaded.AllDeviceParameters.First().Parent);
        }

        [Fact]
        public async Task OfflineCommunicationIsNeverOnlineReadsNothingAndAcceptsEveryWrite()
        {
            var service = new TestService();
            // The same object is registered under two keys.
            var services = new Dictionary<string, IDeviceService> { { "IProtocolInfoService", service }, { "IInfoService", service } };
            var communication = TestDevices.Offline(services);
            var device = TestDevices.Create(communication: communication);
            var parameters = device.AllDeviceParameters.ToList();

            Assert.Equal(DeviceOnlineStatus.Offline, await communication.CheckIsOnline());
            Assert.False(await communication.Ping(CancellationToken.None));
            await Assert.ThrowsAsync<NotSupportedException>(() => communication.CheckIsAutoDetected());
            Assert.Empty(await communication.ReadParametersValues(parameters));
            // The offline communication returns its current device instead of reading one.
            Assert.Same(device, await communication.RereadDevice("", CancellationToken.None));

            var written = await communication.WriteParameters(parameters);
            Assert.Equal(ReadWriteStatus.Success, written.Status);
            Assert.Equal(parameters, written.UpdatedParameters);
            Assert.Empty(written.FailedParameters);
            var attributes = new[] { new ConfigurationClasses.Attribute() };
            Assert.Equal(attributes, (await communication.UpdateAttributes(attributes, parameters)).UpdatedAttributes);

            Assert.Same(service, communication.GetService<IProtocolInfoService>());
            Assert.Null(communication.GetService<IInfoService>());
            services.Remove("IProtocolInfoService");
            // The communication keeps its own dictionary: removing a key from the one passed in
            // leaves the service reachable, but removing it through GetServices takes it away.
            Assert.NotNull(communication.GetService<IProtocolInfoService>());
            communication.GetServices().Remove("IProtocolInfoService");
            Assert.Null(communication.GetService<IProtocolInfoService>());
        }

        [Fact]
        public void BackedUpDeviceKeepsClonesFoundByCommunicationAndAdditionalId()
        {
            // With linked set, the parameters carry communication IDs 10 and 20 and the additional
            // ID "T1".
            var device = TestDevices.Create(linked: true);
            var backuper = new DeviceBackuper();
            backuper.AddDevice(device);
            // A value changed after the backup was taken must not reach the backup, which holds
            // clones.
            device.AllDeviceParameters.First().Value = 99f;

            var backup = backuper.GetBackupedDevice(device.Id);
            Assert.Equal(2, backup.Length);
            Assert.Equal(21.5f, backup.GetClipboardItemById(10).GetValue());
            Assert.Equal("Pump", backup.GetClipboardItemById(20).GetValue());
            Assert.Same(backup.Head, backup.GetClipboardItemByAdditionalId("T1"));
            Assert.Null(backup.GetClipboardItemById(null));
            Assert.Null(backuper.GetBackupedDevice(Guid.NewGuid()));
            // Adding a device that is already backed up throws.
            Assert.Throws<ArgumentException>(() => backuper.AddDevice(device));

            var clipboard = new Clipboard();
            clipboard.Add(device.RootCatalogue);
            Assert.Null(clipboard.GetClipboardItemById(null));
            clipboard.Add(new UncloneableItem());
            // The clipboard finds nothing by 10 or "T1", even though the added item reports those
            // IDs.
            Assert.Null(clipboard.GetClipboardItemById(10));
            Assert.Null(clipboard.GetClipboardItemByAdditionalId("T1"));
            clipboard.Clear();
            Assert.Null(clipboard.Head);
        }

        [Fact]
        public void CatalogueNamesClonesAndDepth()
        {
            var root = TestDevices.Create().RootCatalogue;
            var settings = root.SubCatalogues.Single();
            var leaf = new ParameterCatalogue("Leaf", "leaf", new int[0], null, null, settings, new IOption[0], AccessRights.Read);
            settings.SubCatalogues.Add(leaf);

            // The root's full name is empty, and each level below adds a dot and its own name.
            Assert.Equal(string.Empty, root.FullName);
            Assert.Equal(".Settings.Leaf", leaf.FullName);
            Assert.Equal(2, ParameterCatalogHelper.GetCatalogDepth(root, 0));
            Assert.Equal(3, ParameterCatalogHelper.GetCatalogDepth(leaf, 3));

            // The clone's name comes out without the trailing NUL characters, while it keeps the
            // same Id and the same Parameters list.
            settings.UpdateName("Settings\0\0");
            var clone = (ParameterCatalogue)settings.Clone();
            Assert.Equal("Settings", clone.Name);
            Assert.Equal(settings.Id, clone.Id);
            Assert.Same(settings.Parameters, clone.Parameters);

            Assert.Equal(0, ParameterCatalogue.Empty.Id);
            // Empty returns a new catalogue with Id 0 on every read.
            Assert.NotSame(ParameterCatalogue.Empty, ParameterCatalogue.Empty);
        }

        private class UncloneableItem : IClipboardItem
        {
            public object GetValue() => null;
            public ParameterCatalogue GetParent() => null;
            public object GetId() => 1;
            public object GetCommunicationId() => 10;
            public object GetAdditionalId() => "T1";
        }

        private class TestService : IProtocolInfoService, IInfoService
        {
            public string Name => "Test";

            public IReadOnlyList<Tuple<string, string>> ProtocolInformation => new List<Tuple<string, string>>();

            public DataTable CreateCommunicationTable(IEnumerable<Parameter> parameters) => new DataTable();

            public Task<DeviceInfo> GetDeviceInfo() => Task.FromResult<DeviceInfo>(null);
        }
    }
}
