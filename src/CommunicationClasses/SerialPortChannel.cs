/*
 * Lists the machine's serial ports as channels by merging WMI data with the names
 * SerialPort.GetPortNames reports. GetSerialPortChannels queries Win32_SerialPort for a name and
 * device id per port, then adds a plainly titled channel for each reported port name that WMI did
 * not return. If the WMI query itself fails, it falls back to channels built from GetPortNames
 * alone. Channels compare and hash by the Id passed to the base constructor.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Management;
using System.Runtime.InteropServices;
using Jalmenex.Common.Tools.Logging;

namespace Configurer.CommonObjects.CommunicationClasses
{
    public class SerialPortChannel : CommunicationChannel
    {
        private SerialPortChannel(string title, string portName, string portId, byte priority = byte.MaxValue) : base(title, portId, priority)
        {
            PortName = portName;
        }

        public string PortName { get; private set; }

        public static IReadOnlyList<SerialPortChannel> GetSerialPortChannels(byte priority = byte.MaxValue)
        {
            var channels = new List<SerialPortChannel>();
            var portNames = SerialPort.GetPortNames();
            try
            {
                // The 200 ms timeout bounds how long the WMI query may wait.
                using (var objSearcher = new ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_SerialPort"){Options = { Timeout = TimeSpan.FromMilliseconds(200)}})
                using (var objCollection = objSearcher.Get())
                {
                    try
                    {
                        foreach (var item in objCollection)
                        {
                            using (item)
                            {
                                // Both the port name and the id come from DeviceId, while Name
                                // supplies the title.
                                channels.Add(new SerialPortChannel(item["Name"].ToString(), item["DeviceId"].ToString(), item["DeviceId"].ToString(), priority));
                            }
                        }
                    }
                    catch (ManagementException e)
                    {
                        // An error partway through enumeration keeps the channels read so far and
                        // still merges in the remaining port names.
                        JalmenexLogging.LogInfoException(typeof(SerialPortChannel), nameof(GetSerialPortChannels), string.Empty, e);
                    }

                    if (portNames.Except(channels.Select(serial => serial.PortName)).Any())
                    {
                        // A port such as COM5 that WMI did not list gets a channel titled with its
                        // own name, created with the default priority instead of the priority
                        // argument.
                        channels.AddRange(portNames.Except(channels.Select(serial => serial.PortName)).Select(name => new SerialPortChannel(name, name, name)));
                    }
                }
            }
            catch (ManagementException)
            {
                // A query failure discards partial results and rebuilds the list from
                // GetPortNames, keeping the given priority.
                return SerialPort.GetPortNames().Select(port => new SerialPortChannel(port, port, port, priority)).ToList();
            }
            catch (Exception exception) when (exception is COMException || exception is NotImplementedException)
            {
                return SerialPort.GetPortNames().Select(port => new SerialPortChannel(port, port, port, priority)).ToList();
            }

            return channels;
        }

        public override bool Equals(object obj)
        {
            var channel = obj as SerialPortChannel;
            return channel != null && Id.Equals(channel.Id);
        }

        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }
    }
}
