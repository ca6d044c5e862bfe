/*
 * Tests Project: keeping devices through save and load, the order and change events of adding,
 * inserting and removing, the change time, starting the value comparison when a device goes
 * online, the version check, and known types added from outside. Timing tests sleep 20 ms so that
 * a new LastChagnesTime can be told apart from the old one.
 */
using System;
using System.Linq;
using System.Threading;
using Configurer.CommonObjects.ConfigurationClasses;
using Configurer.CommonObjects.ProjectClasses;
using Jalmenex.Configuration;
using Xunit;

namespace Configurer.CommonObjects.Tests
{
    public class ProjectTests
    {
        [Fact]
        public void ProjectKeepsItsDevicesThroughSaveAndLoad()
        {
            var project = new Project();
            var changes = 0;
            project.DevicesChanged += (sender, args) => changes++;
            var boiler = TestDevices.Create("Boiler", 21.5f);
            var pump = TestDevices.Create("Pump", 30f);

            // Each new device raises DevicesChanged once.
            project.AddDevice(boiler);
            project.AddDevice(pump);
            Assert.Equal(2, changes);
            // Adding a device already in the project changes neither the list nor the count.
            project.AddDevice(boiler);
            Assert.Equal(new[] { boiler, pump }, project.Devices);

            // The loaded devices keep their Ids, names and values, and each communication's
            // CurrentDevice points back at its loaded device.
            var loaded = TestDevices.RoundTrip(project, project.GetKnownTypes());

            Assert.Equal(new[] { boiler.Id, pump.Id }, loaded.Devices.Select(device => device.Id));
            Assert.Equal(new[] { "Boiler", "Pump" }, loaded.Devices.Select(device => device.UserDeviceName));
            Assert.Equal(new object[] { 30f, "Pump" }, loaded.Devices.Last().AllDeviceParameters.Select(parameter => parameter.Value));
            Assert.Same(loaded.Devices.First(), loaded.Devices.First().Communication.CurrentDevice);
        }

        [Fact]
        public void InsertAddManyAndRemoveKeepTheOrderAndSignalEachChange()
        {
            var project = new Project();
            var changes = 0;
            project.DevicesChanged += (sender, args) => changes++;
            var first = TestDevices.Create("First");
            var second = TestDevices.Create("Second");
            var third = TestDevices.Create("Third");

            // The duplicate in the batch is skipped, and the whole batch raises one
            // DevicesChanged.
            project.AddDevices(new[] { first, third, first });
            // The new device goes in right after the anchor, and an anchor that is not in the
            // project adds nothing and raises nothing.
            project.InsertDevice(first, second);
            project.InsertDevice(TestDevices.Create("Unknown anchor"), TestDevices.Create("Never added"));
            Assert.Equal(new[] { first, second, third }, project.Devices);
            Assert.Equal(2, changes);

            var before = project.LastChagnesTime;
            Thread.Sleep(20);
            project.RemoveDevice(second);
            // Removing a device that is no longer present raises nothing, so the count stays at 3.
            project.RemoveDevice(second);
            Assert.Equal(new[] { first, third }, project.Devices);
            Assert.Equal(3, changes);
            Assert.True(project.LastChagnesTime > before);

            before = project.LastChagnesTime;
            Thread.Sleep(20);
            // A parameter's value change also moves the project's change time forward.
            first.AllDeviceParameters.First().Value = 50f;
            Assert.True(project.LastChagnesTime > before);
        }

        [Fact]
        public void DeviceGroupNameRefreshesTheChangeTimeOnlyWhenItChanges()
        {
            var project = new Project();
            var changes = 0;
            project.DevicesChanged += (sender, args) => changes++;
            project.DeviceGroupName = "Hall";
            var stamped = project.LastChagnesTime;
            Thread.Sleep(20);

            // Setting the same group name keeps the time; only a real change refreshes it, and the
            // group name never raises DevicesChanged.
            project.DeviceGroupName = "Hall";
            Assert.Equal(stamped, project.LastChagnesTime);
            project.DeviceGroupName = "Basement";
            Assert.True(project.LastChagnesTime > stamped);
            Assert.Equal(0, changes);
        }

        [Fact]
        public void OnlineReportStartsTheValueComparisonOncePerDevice()
        {
            var communication = new ReadBackCommunication { DeviceValue = parameter => "other" };
            var device = TestDevices.Create(communication: communication);
            var project = new Project();
            project.AddDevice(device);

            device.IsDeviceOnline = true;
            // Going online starts a read of the device values; the test waits up to five seconds
            // for it.
            Assert.True(communication.Reads.Wait(TimeSpan.FromSeconds(5)));
            device.IsDeviceOnline = false;
            device.IsDeviceOnline = true;

            // Going offline and online again starts no second read, and the one read flagged every
            // parameter, because "other" matches no value.
            Assert.False(communication.Reads.Wait(TimeSpan.FromMilliseconds(300)));
            Assert.True(device.AllDeviceParameters.All(parameter => parameter.Status is ConflictStatus));
        }

        [Fact]
        public void OnlyTheCurrentMajorAndMinorVersionIsUpToDate()
        {
            var project = new Project();
            // A new project is stamped with the current format version.
            Assert.Equal(Config.CurrentProjectVersion, project.Version);
            Assert.True(project.IsUpToDateVersion);

            var serializer = new System.Runtime.Serialization.DataContractSerializer(typeof(Project), project.GetKnownTypes());
            var text = new System.Text.StringBuilder();
            using (var writer = System.Xml.XmlWriter.Create(text))
            {
                serializer.WriteObject(writer, project);
            }

            // The saved Version writes its minor number in an element whose name ends in _Minor;
            // replacing it with 99 gives a project that loads but is not up to date.
            var minor = "_Minor>" + Config.CurrentProjectVersion.Minor + "<";
            Assert.Contains(minor, text.ToString());
            using (var reader = System.Xml.XmlReader.Create(new System.IO.StringReader(text.ToString().Replace(minor, "_Minor>99<"))))
            {
                Assert.False(((Project)serializer.ReadObject(reader)).IsUpToDateVersion);
            }
        }

        [Fact]
        public void AddedKnownTypesLetAProjectSaveThem()
        {
            // Registering the same type twice is allowed, yet the project lists it only once.
            Project.AddKnownTypes(new[] { typeof(ParameterLink), typeof(ParameterLink) });
            var project = new Project();
            project.AddDevice(TestDevices.Create(linked: true));

            Assert.Single(project.GetKnownTypes(), type => type == typeof(ParameterLink));
            var loaded = TestDevices.RoundTrip(project, project.GetKnownTypes());
            // The ParameterLink communication IDs 10 and 20 survive saving and loading.
            Assert.Equal(new object[] { 10, 20 }, loaded.Devices.Single().AllDeviceParameters.Select(parameter => parameter.GetCommunicationId()));
        }
    }
}
