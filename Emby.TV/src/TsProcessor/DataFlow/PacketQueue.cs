/*
 * Wraps one bounded BufferBlock so a single object can act both as a target that producers offer
 * packets to and as a source that consumers link to. Every member forwards to that block through
 * its target or source view, so both views share one buffer, one ordering and one completion.
 */
#pragma warning disable CS1591

using Emby.TV.TsProcessor.Model.Packets;
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Threading.Tasks.Dataflow;

namespace Emby.TV.TsProcessor.DataFlow
{
    public class PacketQueue : IPacketTarget, IPacketSource
    {
        private readonly BufferBlock<TsPacket> bufferBlock;

        public PacketQueue(CancellationToken cancellationToken)
        {
            // At 10000 buffered packets the block stops accepting offers, which makes producers
            // using SendAsync wait. Cancelling the token ends the block and leaves Completion
            // canceled. MaxMessagesPerTask makes the forwarding task yield after 1000 packets.
            bufferBlock = new BufferBlock<TsPacket>(new DataflowBlockOptions()
            {
                BoundedCapacity = 10000,
                CancellationToken = cancellationToken,
                EnsureOrdered = true,
                MaxMessagesPerTask = 1000,
            });
        }

        /// <summary>
        /// After Complete this finishes once buffered packets are drained; after Fault it ends
        /// faulted.
        /// </summary>
        public Task Completion => PacketTargetImplementation.Completion;

        private ITargetBlock<TsPacket> PacketTargetImplementation => bufferBlock;

        private ISourceBlock<TsPacket> PacketSourceImplementation => bufferBlock;

        public void Complete()
        {
            PacketTargetImplementation.Complete();
        }

        public TsPacket ConsumeMessage(DataflowMessageHeader messageHeader, ITargetBlock<TsPacket> target, out bool messageConsumed)
        {
            return PacketSourceImplementation.ConsumeMessage(messageHeader, target, out messageConsumed);
        }

        public void Fault(Exception exception)
        {
            PacketTargetImplementation.Fault(exception);
        }

        public IDisposable LinkTo(ITargetBlock<TsPacket> target, DataflowLinkOptions linkOptions)
        {
            return PacketSourceImplementation.LinkTo(target, linkOptions);
        }

        public DataflowMessageStatus OfferMessage(DataflowMessageHeader messageHeader, TsPacket messageValue, ISourceBlock<TsPacket> source, bool consumeToAccept)
        {
            return PacketTargetImplementation.OfferMessage(messageHeader, messageValue, source, consumeToAccept);
        }

        public void ReleaseReservation(DataflowMessageHeader messageHeader, ITargetBlock<TsPacket> target)
        {
            PacketSourceImplementation.ReleaseReservation(messageHeader, target);
        }

        public bool ReserveMessage(DataflowMessageHeader messageHeader, ITargetBlock<TsPacket> target)
        {
            return PacketSourceImplementation.ReserveMessage(messageHeader, target);
        }
    }
}
