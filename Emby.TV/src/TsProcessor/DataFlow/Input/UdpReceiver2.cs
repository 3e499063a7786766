/*
 * Receives UDP datagrams on one local endpoint and writes their bytes into the base class's pipe
 * for the packetizer. OpenInput binds the socket, optionally joins a multicast group and starts
 * ReceiveLoop on a pool thread. The loop blocks in ReceiveFrom and flushes the pipe in batches.
 * CompleteAsyncCore stops the loop by closing the socket and cancelling, waits for it, and then
 * lets the base class complete the pipe.
 */
using System;
using System.IO.Pipelines;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using MediaBrowser.Model.Logging;
using Emby.TV.TsProcessor.Common;
using Emby.TV.Model.Providers.Tuners.Interfaces;


namespace Emby.TV.TsProcessor.DataFlow.Input
{
    public partial class UdpReceiver2 : TunerStreamSourceBase
    {
        internal const int IPEndPointAnyPort = 0;
        internal static readonly IPEndPoint IPEndPointAny = new IPEndPoint(IPAddress.Any, IPEndPointAnyPort);
        internal static readonly IPEndPoint IPEndPointIPv6Any = new IPEndPoint(IPAddress.IPv6Any, IPEndPointAnyPort);
        private const int DefaultMinimumReadSize = 24816; // 132 packets
        private const int DefaultBufferSize = 198528; //1056 packets
        private readonly ILogger logger;
        private readonly int port;
        private readonly bool joinMulticastGroup;
        private IPAddress? ipPAddress;
        private UdpClient? udpClient;
        private Task? receiveTask;
        private bool isShutDown;


        public UdpReceiver2(IPAddress? ipPAddress, int port, bool joinMulticastGroup, ILogger logger, CancellationToken cancellationToken)
            : base(DefaultBufferSize, DefaultMinimumReadSize)
        {
            // A null address binds to loopback.
            this.ipPAddress = ipPAddress ?? IPAddress.Loopback;
            this.port = port;
            this.joinMulticastGroup = joinMulticastGroup;
            this.logger = logger;

            // Linked, so either the caller's token or this source's own cancellation stops the
            // receive loop.
            this.CancellationTokenSource = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);

            this.PickFirstProgram = false;
        }

        public int Port => this.port;
        public IPAddress? IpPAddress => ipPAddress;

        public override bool PickFirstProgram { get; }

        protected CancellationTokenSource? CancellationTokenSource { get; private set; }

        public override Task<bool> OpenInput()
        {
            try
            {
                IPEndPoint localIpEndpoint = new IPEndPoint(ipPAddress ?? IPAddress.Loopback, this.Port);

                logger.Info("UdpReceiver - OpenInput on: {0}", localIpEndpoint);

                udpClient = new UdpClient(localIpEndpoint);
            }
            catch (Exception ex)
            {
                this.logger.ErrorException("UdpReceiver.CreateUdpClient", ex);
                throw;
            }

            // Set destination multicast address
            if (this.joinMulticastGroup)
            {
                TryJoinMulticastGroup();
            }

            try
            {
                // Requests a 4 MiB (4,194,304-byte) socket receive buffer so datagrams can queue
                // while the loop is busy.
                udpClient.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveBuffer, 1024 * 1024 * 4);
                SocketHelper.FixSocketHandleInheritance(udpClient.Client);

                // ReceiveFrom blocks, so the loop runs on a pool thread, and OpenInput returns
                // true at once without waiting for data.
                this.receiveTask = Task.Run(() => ReceiveLoop(this.CancellationTokenSource.Token), this.CancellationTokenSource.Token);
            }
            catch (Exception ex)
            {
                this.logger.ErrorException("UdpReceiver.SocketConnection.Create", ex);
                throw;
            }

            return Task.FromResult(true);
        }

        protected void ReceiveLoop(CancellationToken cancellationToken)
        {
            logger.Debug("UdpReceiver: Start receiving");

            // ReceiveFrom fills in the sender address; it is not used otherwise.
            EndPoint sourceEndpoint = IPEndPointAny;
            PipeWriter? writer = PipeLineWriter;
            int dataBuffered = 0;

            while (!cancellationToken.IsCancellationRequested)
            {
                try
                {
                    if (isShutDown)
                    {
                        break;
                    }

                    // Each datagram is received straight into pipe memory of at least
                    // DefaultMinimumReadSize bytes.
                    ArraySegment<byte> nextBuffer = writer!.GetMemory(DefaultMinimumReadSize).GetArray();
                    int received = udpClient!.Client.ReceiveFrom(nextBuffer.Array!, nextBuffer.Offset, DefaultMinimumReadSize, SocketFlags.None, ref sourceEndpoint);

                    // A zero-length receive ends the stream. The writer is completed, so the
                    // packetizer sees a completed read.
                    if (received <= 0)
                    {
                        writer.Advance(0);
                        writer.Complete();
                        break;
                    }

                    writer.Advance(received);

                    dataBuffered += received;
                    // Advanced bytes stay invisible to the reader until flushed. The packetizer
                    // therefore gets data in batches of at least 198,528 bytes (1,056 packets),
                    // not one datagram at a time. The flush blocks this thread until it finishes.
                    if (dataBuffered >= DefaultBufferSize)
                    {
                        writer.FlushAsync(cancellationToken).AsTask().GetAwaiter().GetResult();
                        dataBuffered = 0;
                    }
                }
                catch (OperationCanceledException)
                {
                    break;
                }
                catch (SocketException e)
                {
                    // Only this HResult skips the error log; every branch ends the loop. On these
                    // exits the writer is left open, and the base class completes it later.
                    if (e.HResult == -2147467259)
                    {
                        break;
                    }

                    logger.ErrorException("UdpReceiver.ReceiveAsync", e);

                    break;
                }
                catch (Exception e)
                {
                    logger.ErrorException("UdpReceiver.ReceiveAsync", e);
                    break;
                }
            }

            logger.Debug("UdpReceiver: End receiving");
        }

        protected override async Task CompleteAsyncCore()
        {
            // Checked at the top of every pass, so the loop stops even if the token is not
            // cancelled.
            isShutDown = true;

            // Closing the socket breaks a pending ReceiveFrom, which then throws and leaves the
            // loop.
            udpClient?.Close();

            // The loop is awaited before the base class completes the pipe, so the writer is no
            // longer in use at that point.
            if (receiveTask != null && !receiveTask.IsCompleted)
            {
                this.CancellationTokenSource?.Cancel();
                this.CancellationTokenSource = null;
                await receiveTask.ConfigureAwait(false);
            }

            if (joinMulticastGroup && udpClient != null)
            {
                LeaveMulticastGroup();
            }

            udpClient?.Dispose();
            udpClient = null;

            await base.CompleteAsyncCore().ConfigureAwait(false);
        }

        protected void SetIpAddress(IPAddress? ipAddress)
        {
            ipPAddress = ipAddress;
        }
    }
}
