/*
 * Adds the decoding context to the runner base and builds the optional target that routes single
 * transport packets to the EPG, NIT and splice-info decoders enabled in the decoding options. The
 * runner's token source is the context's decoding cancellation source, so the two are cancelled
 * together.
 */
using System.Threading.Tasks.Dataflow;
using Emby.TV.Dtv.Model.Decoding;
using Emby.TV.Dtv.Model.Options.Enums;
using Emby.TV.Dtv.Model.Packets;
using Emby.TV.Model.Providers.Tuners.Interfaces;
using Emby.TV.TsProcessor.DataFlow.Base;
using Emby.TV.TsProcessor.DataFlow.Decoders;
using MediaBrowser.Model.Logging;
using MediaBrowser.Model.System;

namespace Emby.TV.TsProcessor.Runners;

public abstract class DecodingGraphRunnerBase : GraphRunnerBase
{
    protected DecodingGraphRunnerBase(ITunerStreamSource inputSource, ILogger logger, DecodingContext decodingContext, IServiceRoot serviceRoot) : base(serviceRoot,
        inputSource, logger, decodingContext.DecodingCancellationTokenSource)
    {
        DecodingContext = decodingContext;
    }

    public DecodingContext DecodingContext { get; }

    /// <summary>
    /// Links are tried in the order they are made, and a packet goes to the first linked target
    /// whose filter accepts it. The final NullTarget takes everything else, so the buffer never
    /// holds unmatched packets. Completing the buffer completes each linked decoder. With no
    /// decoder enabled it returns null and the buffer goes unused.
    /// </summary>
    protected ITargetBlock<TsPacket>? CreateGlobaldDecodersTarget(Dtv.Model.Options.DecodingOptions decodingOptions)
    {
        var linkOptions = new DataflowLinkOptions { PropagateCompletion = true };
        var anyDecoder = false;
        var target = new BufferBlock<TsPacket>();

        if (decodingOptions.DecodeEpg)
        {
            // DVB EPG Route
            var epg = new EpgDecoder(DecodingContext, ServiceRoot, Logger);
            target.LinkTo(epg, linkOptions, packet => packet.Pid == 18 || packet.IsEit);
            anyDecoder = true;
        }

        if (decodingOptions.DecodeNetworkInformation)
        {
            // DVB NIT Route
            var nit = new NitDecoder(DecodingContext, ServiceRoot, Logger);
            target.LinkTo(nit, linkOptions, packet => packet.Pid == 16);
            anyDecoder = true;
        }

        if (decodingOptions.DecodeSpliceInfo)
        {
            // Scte Route
            var spliceinfo = new SpliceInfoDecoder(DecodingContext, ServiceRoot, Logger);
            target.LinkTo(spliceinfo, linkOptions, packet => packet.Pid == 2048);
            anyDecoder = true;
        }

        // Catch All Other Packet
        target.LinkTo(DataflowBlock.NullTarget<TsPacket>());
        if (!anyDecoder)
        {
            return null;
        }

        return target;
    }
}
