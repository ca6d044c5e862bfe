/*
 * Tests the communication classes: serial channels are checked against SerialPort.GetPortNames,
 * TCP and serial settings are saved and loaded through TestDevices.RoundTrip, and channels are
 * compared for equality. Each test builds its own objects and shares no state with the others.
 */
using System.IO.Ports;
using System.Linq;
using Configurer.CommonObjects.CommunicationClasses;
using Xunit;

namespace Configurer.CommonObjects.Tests
{
    public class CommunicationTests
    {
        [Fact]
        public void SerialPortsAreListedWithoutWmi()
        {
            // 7 is the priority passed in, and every listed channel must carry it; the port names
            // are sorted on both sides so the order of the listing does not matter.
            var channels = SerialPortChannel.GetSerialPortChannels(7);

            Assert.Equal(SerialPort.GetPortNames().OrderBy(name => name), channels.Select(channel => channel.PortName).OrderBy(name => name));
            Assert.All(channels, channel => Assert.Equal((byte)7, channel.Priority));
        }

        [Theory]
        [InlineData("", "502")]
        [InlineData(null, null)]
        public void TcpSettingsReadAnEmptyPortBackAs502(string port, string expected)
        {
            // Only TcpCommunicationSettings is given as a known type.
            var loaded = TestDevices.RoundTrip(new TcpCommunicationSettings { IpAddress = "localhost", IpPort = port }, new[] { typeof(TcpCommunicationSettings) });

            Assert.Equal(expected, loaded.IpPort);
            Assert.Equal("localhost", loaded.IpAddress);
        }

        [Fact]
        public void JalmenexSettingsKeepTheSerialPortValuesAndAddressLength()
        {
            var settings = new JalmenexCommunicationSettings { Title = "Line 1", Port = "COM3", BaudRate = 19200, DataBits = 8, Parity = Parity.Even, StopBits = StopBits.Two, AddressLengthType = 2 };

            var loaded = (JalmenexCommunicationSettings)TestDevices.RoundTrip<ICommunicationSettings>(settings, new[] { typeof(JalmenexCommunicationSettings) });

            Assert.Equal(new object[] { "Line 1", "COM3", 19200, 8, Parity.Even, StopBits.Two, 2 },
                new object[] { loaded.Title, loaded.Port, loaded.BaudRate, loaded.DataBits, loaded.Parity, loaded.StopBits, loaded.AddressLengthType });
        }

        [Fact]
        public void ChannelsAreEqualByTitleAlone()
        {
            var channel = new CommunicationChannel("Ethernet", 1, 10);

            // Equality and the hash code depend on the title alone; the second and third
            // constructor arguments make no difference.
            Assert.Equal(channel, new CommunicationChannel("Ethernet", 2));
            Assert.Equal(channel.GetHashCode(), new CommunicationChannel("Ethernet", 2).GetHashCode());
            Assert.NotEqual(channel, new CommunicationChannel("COM1", 1, 10));
        }
    }
}
