/*
 * Contract for a communication protocol. It scans a channel for devices or finds a single device,
 * and flags tell which of these it supports. It supplies WPF ContentControl views for its dialogs
 * and turns an IDeviceConfiguration into a Device. Scan progress is reported per found device
 * through IProgress<ScanNetworkAsyncProgress>, and both searches take a password and a
 * CancellationToken. UpdateCommunication binds an IDeviceCommunication to a channel, optionally
 * with images and a channel name, while GetChannel and GetChannelName read that binding back.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Controls;
using Configurer.CommonObjects.Interfaces;
using Configurer.CommonObjects.ProjectClasses;

namespace Configurer.CommonObjects.CommunicationClasses
{
    public interface ICommunication
    {
        Task<List<Device>> ScanNetworkAsync(CommunicationChannel channel, string password, System.IProgress<ScanNetworkAsyncProgress> progress, CancellationToken cancellationToken);

        Task<Device> FindDeviceAsync(CommunicationChannel channel, string password, CancellationToken cancellationToken);

        bool CanSearchDevice { get; }

        bool CanReplaceCommunication { get; }

        IEnumerable<CommunicationChannel> Channels { get; }

        string Title { get; }
        string ProtocolName { get; }

        ContentControl ScanContentControl { get; }

        ContentControl FindDeviceContentControl { get; }

        ContentControl PortContentControl { get; }

        ContentControl CommonProtocolView { get; }

        ContentControl ReplaceCommunicationView { get; }

        bool IsNetworkScanAvailable { get; }

        bool IsNetworkFindAvailable { get; }

        List<System.Type> KnownTypes { get; }
        IReadOnlyList<IDeviceConfiguration> DeviceConfigurations { get; }
        bool Visible { get; }
        Task<Device> ReadConfiguration(IDeviceConfiguration configuration);
        IDeviceCommunication UpdateCommunication(IDeviceCommunication communication, CommunicationChannel channel, Bitmap onlineImage = null, Bitmap offlineImage = null, string channelName = "");
        CommunicationChannel GetChannel(IDeviceCommunication communication);
        string GetChannelName(IDeviceCommunication communication);

        void RefreshConfigurations(IEnumerable<ICommunication> communications);

        void CleanUp();
    }
}
