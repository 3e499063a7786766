/*
 * Holds a TCP connection to a fixed address and port and exposes its network stream for other code
 * to write to. OpenOutput creates the client and then connects; if either step throws, the error
 * is logged and IsOpen stays false instead of the exception propagating.
 */
using MediaBrowser.Model.Logging;
using Emby.TV.Dtv.Model.Base;
using System;
using System.Net;
using System.Net.Sockets;
using MediaBrowser.Model.System;
using Emby.TV.TsProcessor.Common;

namespace Emby.TV.TsProcessor.DataFlow.Output.Udp
{
    public class TcpSender: CommonBase, IDisposable
    {
        private readonly IPAddress ipPAddress;
        private readonly int targetPort;
        private TcpClient tcpClient;

        public TcpSender(IServiceRoot serviceRoot, IPAddress ipPAddress, int targetPort, ILogger logger): base(serviceRoot, logger)
        {
            this.ipPAddress = ipPAddress;
            this.targetPort = targetPort;
        }

        public bool IsOpen { get; private set; }
        
        /// <summary>
        /// Needs OpenOutput to have created the client first; it is not checked against IsOpen.
        /// </summary>
        public NetworkStream NetworkSendStream => tcpClient.GetStream();
        
        public void CloseOutput()
        {
            tcpClient?.Dispose();
            IsOpen = false;
        }

        public void Dispose()
        {
            tcpClient?.Dispose();
        }

        public void OpenOutput()
        {
            try
            {
                // Binds the local end to the loopback address with port 0, so the system picks a
                // free local port before the connect below.
                tcpClient = new TcpClient(new IPEndPoint(IPAddress.Loopback, 0));
            }
            catch (Exception ex)
            {
                LogException(ex);
                return;
            }

            tcpClient.NoDelay = true;
            // NoDelay sends each write at once instead of coalescing small writes.
            tcpClient.SendBufferSize = 8192;

            try
            {
                tcpClient.Connect(ipPAddress, targetPort);
                SocketHelper.FixSocketHandleInheritance(tcpClient.Client);
                IsOpen = true;
                InfoLog("Executed Connect to {0}:{1:D}", ipPAddress, targetPort);
            }
            catch (Exception ex)
            {
                LogException(ex);
                tcpClient.Dispose();
            }
        }
    }
}
