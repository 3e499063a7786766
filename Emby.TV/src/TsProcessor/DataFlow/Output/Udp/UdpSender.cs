/*
 * Sends each packet of every incoming group as its own UDP datagram to one fixed address and port.
 * OpenOutput creates and connects the UdpClient, so later sends need no endpoint; failures there
 * are logged and leave IsOpen false. ProcessItemCore, the dataflow path, sends synchronously,
 * counts each packet sent, and logs a send error instead of faulting the block. ProcessPacket
 * sends a single packet the same way but rethrows the error.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Threading.Tasks.Dataflow;
using MediaBrowser.Model.Logging;
using MediaBrowser.Model.System;
using Emby.TV.Dtv.Model.Decoding;
using Emby.TV.Dtv.Model.Packets;
using Emby.TV.TsProcessor.Common;

namespace Emby.TV.TsProcessor.DataFlow.Output.Udp
{
    public class UdpSender: BaseOutputBlock, IOutputBlock, IDisposable
    {
        private readonly IPAddress ipPAddress;
        private readonly int targetPort;
        /// <summary>
        /// Created by OpenOutput and disposed by CloseOutput or Dispose; sending needs OpenOutput
        /// to have succeeded.
        /// </summary>
        private UdpClient udpClient;

        public UdpSender(IServiceRoot serviceRoot, IPAddress ipPAddress, int targetPort, ILogger logger, DecodingContext decodingContext) : base(decodingContext, serviceRoot, logger)
        {
            this.ipPAddress = ipPAddress;
            this.targetPort = targetPort;
        }

        public bool IsOpen { get; private set; }
        
        public long PacketCount { get; private set; }

        public void CloseOutput()
        {
            udpClient?.Dispose();
            IsOpen = false;
        }

        public void Dispose()
        {
            udpClient?.Dispose();
        }

        public void OpenOutput()
        {
            try
            {
                udpClient = new UdpClient();
            }
            catch (Exception ex)
            {
                LogException(ex);
                return;
            }

            try
            {
                // Connecting a UDP client only fixes the default remote endpoint and exchanges no
                // packets, so this succeeds even when nothing is listening.
                udpClient.Connect(ipPAddress, targetPort);
                SocketHelper.FixSocketHandleInheritance(udpClient.Client);
                
                IsOpen = true;
                InfoLog("Executed Connect to {0}:{1:D}", ipPAddress, targetPort);
            }
            catch (Exception ex)
            {
                LogException(ex);
                udpClient.Dispose();
            }
        }
        
        public void ProcessPacket(TsPacket packet)
        {
            try
            {
                // Each datagram carries exactly TsPacket.LENGTH bytes of RawData; a short send is
                // turned into an IOException so it is logged and rethrown below.
                var bytesSent = udpClient.Send(packet.RawData, TsPacket.LENGTH);
                if (bytesSent != TsPacket.LENGTH)
                {
                    throw new IOException(
                        $"UdpClient.ProcessPacket: bytesSent ({bytesSent} != packetsize {TsPacket.LENGTH}");
                }
                PacketCount++;
            }
            catch (OperationCanceledException)
            {
                //ignore 
            }
            catch (Exception e)
            {
                LogException(e);
                throw;
            }
        }
        
        protected override Task ProcessItemCore(TsPacketGroup packetGroup)
        {
            try
            {
                for (var i = 0; i < packetGroup.Count; i++)
                {
                    var tsPacket = packetGroup[i];

                    // A short send throws into the catch below, which logs it and skips the rest
                    // of this group; packets already sent stay counted.
                    var bytesSent = udpClient.Send(tsPacket.RawData, TsPacket.LENGTH);
                    if (bytesSent != TsPacket.LENGTH)
                    {
                        throw new IOException($"UdpClient.ProcessPackets: bytesSent ({bytesSent} != packetsize {TsPacket.LENGTH}");
                    }
                    PacketCount++;
                }                
            }
            catch (OperationCanceledException)
            {
                //ignore 
            }
            catch (Exception e)
            {
                LogException(e);
            }
            
            return Task.CompletedTask;
        }
        
        /// <summary>
        /// Does the same sends as ProcessItemCore, but awaited and without counting PacketCount;
        /// ProcessItem goes through ProcessItemCore instead.
        /// </summary>
        protected async Task ProcessItemCoreAsync(TsPacketGroup packetGroup)
        {
            try
            {
                for (var i = 0; i < packetGroup.Count; i++)
                {
                    var tsPacket = packetGroup[i];

                    var bytesSent = await udpClient.SendAsync(tsPacket.RawData, TsPacket.LENGTH).ConfigureAwait(false);
                    if (bytesSent != TsPacket.LENGTH)
                    {
                        throw new IOException($"UdpClient.SendAsync: bytesSent ({bytesSent} != packetsize {TsPacket.LENGTH}");
                    }
                }
            }
            catch (OperationCanceledException)
            {
                //ignore 
            }
            catch (Exception e)
            {
                LogException(e);
            }
        }
    }
}
