using System;

namespace Emby.TV.TsProcessor.DataFlow.Input
{
    public partial class UdpReceiver2
    {
        /// <summary>Joins the multicast group of the receiver's address; a failure is logged and receiving goes on.</summary>
        private void TryJoinMulticastGroup()
        {
            try
            {
                udpClient!.JoinMulticastGroup(ipPAddress!);
            }
            catch (Exception ex)
            {
                logger.ErrorException("UdpReceiver.JoinMulticastGroup {0}", ex, ipPAddress);
            }
        }

        private void LeaveMulticastGroup()
        {
            try
            {
                udpClient!.DropMulticastGroup(ipPAddress!);
            }
            catch (Exception ex)
            {
                logger.ErrorException("UdpReceiver.LeaveMulticastGroup {0}", ex, ipPAddress);
            }
        }
    }
}
