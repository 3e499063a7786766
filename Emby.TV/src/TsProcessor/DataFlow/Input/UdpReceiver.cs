/*
 * Receives UDP datagrams on a socket bound to the given address and port, optionally joining a
 * multicast group, and writes their bytes into the pipe writer from the base class. OpenInput
 * creates the socket, asks for a larger receive buffer and starts a background loop. That loop
 * writes each datagram and flushes in large batches until it gets an empty datagram, is cancelled
 * or hits an error. CompleteAsyncCore closes the socket, waits for the loop, leaves the group,
 * disposes the client and then runs the base completion. The socket, receive task and linked token
 * source are shared by these steps, so OpenInput must run before the loop exists.
 */
using System;
using System.IO.Pipelines;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using MediaBrowser.Model.Logging;


namespace Emby.TV.TsProcessor.DataFlow.Input
{
    public partial class UdpReceiver : TunerStreamSourceBase
    {
        /// <summary>
        /// Both sizes go to the base constructor. DefaultBufferSize is also the flush threshold in
        /// the receive loop, and both are whole multiples of 188-byte packets.
        /// </summary>
        private const int DefaultMinimumReadSize = 192512; //1024 packets
        private const int DefaultBufferSize = 770048; //4096 packets
        private readonly ILogger logger;
        private readonly IPAddress ipPAddress;
        private readonly int port;
        private readonly bool joinMulticastGroup;
        private UdpClient? udpClient;
        private Task? receiveTask;


        public UdpReceiver(IPAddress ipPAddress, int port, bool joinMulticastGroup, ILogger logger, CancellationToken cancellationToken)
            : base(DefaultBufferSize, DefaultMinimumReadSize)
        {
            this.ipPAddress = ipPAddress;
            this.port = port;
            this.joinMulticastGroup = joinMulticastGroup;
            this.logger = logger;

            // The linked source is cancelled when the caller's token is. CompleteAsyncCore can
            // also cancel it alone, without touching the caller's token.
            this.CancellationTokenSource = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);

            this.PickFirstProgram = false;
        }

        public int Port => this.port;

        protected CancellationTokenSource? CancellationTokenSource { get; private set; }

        public override bool PickFirstProgram { get; }

        public override Task<bool> OpenInput()
        {
            try
            {
                // A bind failure is logged and rethrown, so OpenInput either returns true or
                // throws and never reports false.
                udpClient = new UdpClient(new IPEndPoint(this.ipPAddress, this.Port));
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
                // Logging before and after shows whether the system accepted the 4 MiB request.
                this.logger.Info("UdpReceiver - ReceiveBuffer: {0}", udpClient.Client.ReceiveBufferSize);
                udpClient.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveBuffer, 1024 * 1024 * 4);
                this.logger.Info("UdpReceiver - ReceiveBuffer: {0}", udpClient.Client.ReceiveBufferSize);

                // The token only stops the loop between datagrams, because the blocking Receive
                // call does not observe it.
                this.receiveTask = Task.Run(() => ReceiveAsync(this.CancellationTokenSource.Token), this.CancellationTokenSource.Token);
            }
            catch (Exception ex)
            {
                this.logger.ErrorException("UdpReceiver.SocketConnection.Create", ex);
                throw;
            }

            return Task.FromResult(true);
        }

        protected void ReceiveAsync(CancellationToken cancellationToken)
        {
            this.logger.Debug("UdpReceiver: ReceiveAsync: Start");

            PipeWriter? writer = PipeLineWriter;
            int dataBuffered = 0;

            while (!cancellationToken.IsCancellationRequested)
            {
                try
                {
                    IPEndPoint? receivedIpEndPoint = null;

                    // Receive blocks until a datagram arrives. The sender written to
                    // receivedIpEndPoint is never checked, so data from any sender is written.
                    byte[] buffer = udpClient!.Receive(ref receivedIpEndPoint);

                    // A zero-length datagram ends the stream. Completing the writer makes the
                    // reader see IsCompleted.
                    if (buffer.Length == 0)
                    {
                        writer!.Complete();
                        break;
                    }

                    writer!.Write(buffer);

                    dataBuffered += buffer.Length;
                    // Written bytes reach the reader only after a flush, which happens once
                    // 770,048 bytes (4096 packets) have accumulated.
                    if (dataBuffered >= DefaultBufferSize)
                    {
                        writer.FlushAsync(cancellationToken).AsTask().GetAwaiter().GetResult();
                        dataBuffered = 0;
                    }
                }
                catch (OperationCanceledException)
                {
                    // This is reached when FlushAsync observes the cancelled token.
                    break;
                }
                catch (Exception e)
                {
                    this.logger.ErrorException("UdpReceiver.ReceiveAsync", e);
                    // Closing the socket during shutdown unblocks Receive with an exception that
                    // lands here, so a normal stop also logs an error. The loop leaves without
                    // completing the writer.
                    break;
                }
            }

            this.logger.Debug("UdpReceiver: ReceiveAsync: Exit");
        }

        protected override async Task CompleteAsyncCore()
        {
            // Closing the socket first makes a blocked Receive throw, so the receive task can
            // finish and be awaited.
            udpClient?.Close();

            if (receiveTask != null && !receiveTask.IsCompleted)
            {
                this.CancellationTokenSource?.Cancel();
                // Clearing the source after cancelling means a later call finds nothing to cancel.
                this.CancellationTokenSource = null;
                await receiveTask.ConfigureAwait(false);
            }

            if (joinMulticastGroup && udpClient != null)
            {
                LeaveMulticastGroup();
            }

            // Dispose runs only after the receive task has finished or was never started, so the
            // loop cannot touch a disposed client.
            udpClient?.Dispose();
            udpClient = null;

            // The pipe is completed last, once the receive task no longer writes to it.
            await base.CompleteAsyncCore().ConfigureAwait(false);
        }
    }
}
