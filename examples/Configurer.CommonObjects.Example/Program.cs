/*
 * Example: builds a device and a project with the library, validates values, saves and loads the
 * project, reads a devices-matching CSV file (path as the first argument) and writes an archive.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using Configurer.CommonObjects.ArchiveClasses;
using Configurer.CommonObjects.CommunicationClasses;
using Configurer.CommonObjects.ConfigurationClasses;
using Configurer.CommonObjects.DataParsers;
using Configurer.CommonObjects.DataValidators;
using Configurer.CommonObjects.Interfaces;
using Configurer.CommonObjects.ProjectClasses;
using Configurer.CommonObjects.ValueTypes;
using Enum = Configurer.CommonObjects.ValueTypes.Enum;

namespace Configurer.CommonObjects.Example
{
    internal static class Program
    {
        private static void Main(string[] args)
        {
            var boiler = CreateDevice("Boiler");
            foreach (var parameter in boiler.AllDeviceParameters)
            {
                // The wrong value is picked by the type of the current one: a float gets 120f,
                // above Temperature's -40 to 85 range; a string gets a 19-character name, longer
                // than the 16 given to the Name parameter's validator; anything else gets "Turbo"
                // with value 7, outside the Off (0) to Comfort (2) bounds given to EnumValidator.
                var wrongValue = parameter.Value is float ? 120f : parameter.Value is string ? "A name far too long" : (object)new EnumValue(Modes, new Enum("Turbo", 7));
                // Each parameter is validated twice, first with its own value and then with the
                // wrong one, so every parameter prints one line for each case.
                foreach (var value in new[] { parameter.Value, wrongValue })
                {
                    var valid = parameter.Validator.Validate(value);
                    Console.WriteLine($"{parameter.Name} = {value}: {(valid ? "valid" : "invalid")} {parameter.Validator.LastErrorMessage}");
                }
            }

            var project = new Project();
            // Each call to CreateDevice builds its own catalogue tree, so the two devices share no
            // Parameter objects and differ only in name.
            project.AddDevices(new[] { boiler, CreateDevice("Pump") });
            var projectPath = Path.Combine(Path.GetTempPath(), "example-project.xml");
            // Parameter values are held as object, so DataContractSerializer needs the runtime
            // types (float, EnumValue, the validators) from GetKnownTypes to write them and read
            // them back.
            var serializer = new DataContractSerializer(typeof(Project), project.GetKnownTypes());
            using (var stream = File.Create(projectPath))
            {
                serializer.WriteObject(stream, project);
            }

            using (var stream = File.OpenRead(projectPath))
            {
                // Reading back with the same serializer gives new Device objects, and their
                // OnDeserialized hook subscribes them to their parameters again.
                foreach (var device in ((Project)serializer.ReadObject(stream)).Devices)
                {
                    Console.WriteLine($"Loaded {device.UserDeviceName}: " + string.Join(", ", device.AllDeviceParameters.Select(parameter => $"{parameter.Name} = {parameter.Value}")));
                }
            }

            try
            {
                // The path is the first command-line argument, or a file of that default name in
                // the working directory.
                var names = DevicesMatchingParser.GetDevicesDeviceLocalizedNames(args.FirstOrDefault() ?? "devices-matching.csv");
                Console.WriteLine(names.Count == 0 ? "The devices-matching file is empty." : string.Join(Environment.NewLine, names.Select(name => $"{name.Name} -> {name.LocalizedName}")));
            }
            catch (Exception exception) when (exception is IOException || exception is ArgumentException)
            {
                // Only IO and argument errors are reported here; any other exception type
                // propagates out of Main.
                Console.WriteLine("Cannot read the devices-matching file: " + exception.Message);
            }

            // A fixed timestamp gives the same archive every run, with two rows one minute apart.
            var start = new DateTime(2026, 12, 24, 8, 0, 0);
            var values = new Dictionary<DateTime, ICollection<ArchiveValue>>
            {
                { start, new[] { new ArchiveValue("Temperature", "21.5", Archive.GeneralGood) } },
                { start.AddMinutes(1), new[] { new ArchiveValue("Temperature", "99", Archive.GeneralBad) } }
            };
            var archivePath = Path.Combine(Path.GetTempPath(), "example-archive.csv");
            // The archive has the single Temperature column, and SerializeArchive's bytes are
            // written to disk unchanged.
            File.WriteAllBytes(archivePath, new Archive(new[] { "Temperature" }, values, boiler.UserDeviceName).SerializeArchive());
            Console.WriteLine("Archive written to " + archivePath);
        }

        /// <summary>
        /// Every device shares this list; Eco is each device's starting mode, and Off and Comfort
        /// are the bounds handed to EnumValidator.
        /// </summary>
        private static readonly List<Enum> Modes = new List<Enum> { new Enum("Off", 0), new Enum("Eco", 1), new Enum("Comfort", 2) };

        private static Device CreateDevice(string name)
        {
            // The root has no parent, so its parent argument is null.
            var root = new ParameterCatalogue("Root", "root", new[] { 1033 }, null, null, null, new IOption[0], AccessRights.ReadWrite);
            var settings = new ParameterCatalogue("Settings", "settings", new[] { 1033 }, null, null, root, new IOption[0], AccessRights.ReadWrite);
            // A catalogue's parent is given to its constructor, but the parent's SubCatalogues
            // list is filled by hand, so both links are set here.
            root.SubCatalogues.Add(settings);
            // Each parameter's Parent is set to the catalogue that lists it, so
            // AllDeviceParameters yields Temperature, then Name, then Mode.
            root.Parameters.Add(new Parameter(1, "Temperature", 21.5f, new NumericValidator<float>(-40f, 85f), null, null) { Parent = root });
            settings.Parameters.Add(new Parameter(2, "Name", name, new BaseStringValidator(16), null, null) { Parent = settings });
            settings.Parameters.Add(new Parameter(3, "Mode", new EnumValue(Modes, Modes[1]), new EnumValidator(Modes[0], Modes[2]), null, null) { Parent = settings });
            // This is an offline communication with an empty service dictionary, so no hardware is
            // needed.
            var communication = new DeviceOfflineCommunication(new Dictionary<string, IDeviceService>(), null, null, "Modbus", "1.0");
            // The Device constructor subscribes only to the parameters already in the tree, so the
            // tree must be complete before this call; setting the name in the initializer raises
            // UserDeviceNameChanged while nothing is subscribed yet.
            return new Device(communication, root) { UserDeviceName = name };
        }
    }
}
