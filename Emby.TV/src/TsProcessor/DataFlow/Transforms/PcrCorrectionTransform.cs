#pragma warning disable CS1591  // Disable warning for missing XML comments
using System.Collections.Generic;
using System.Threading.Tasks.Dataflow;
using Emby.TV.TsProcessor.DataFlow.Base;
using Emby.TV.Dtv.Model.Decoding;
using Emby.TV.Dtv.Model.Packets;
using Emby.TV.Dtv.Model.Options.Enums;
using MediaBrowser.Model.System;
using MediaBrowser.Model.Logging;

namespace Emby.TV.TsProcessor.DataFlow.Transforms
{
    /// <remarks>
    ///   Corrects ES frame/sample timestamps.
    /// </remarks>
    public class PcrCorrectionTransform : BaseTransformBlockSync<TsPacketGroup, TsPacketGroup>
    {
        #region Private Fields

        private readonly DecodingContext decodingContext;
        private readonly ILogger logger;
        private readonly bool ignoreScrambled;

        private readonly uint? forceBitrate;

        private long pktCount;
        private long lastPacketId;

        private bool calculatePtsDts;
        private bool ptsDtsRelative;


        private class PidContext
        {
            public ushort? PcrPid;
            public bool Scrambled;

            /// <summary>
            /// Is only reset when starting
            /// </summary>
            public ulong? LastOriginalPCR;

            public ulong? LastUpdatedPCR;
            public long PktLastPCR;

            // Calculate PDTS that is sync with the PCR
            public bool SyncPDTS = true;
        }

        private readonly Dictionary<ushort, PidContext> pidContexts = new Dictionary<ushort, PidContext>();

        #endregion Private Fields

        #region Constructors

        /// <summary>
        ///   Initializes a new instance of the <see cref="PcrCorrectionTransform"/> class.
        /// </summary>
        /// <param name="decodingContext">Parsing context instance for configuration and shared variable.</param>
        public PcrCorrectionTransform(IServiceRoot serviceRoot, DecodingContext decodingContext, ILogger logger, bool ignoreScrambled,
            uint? forceBitrate = null) : base(serviceRoot, logger, DefaultFlowOptions, decodingContext.CancellationToken)
        {
            this.decodingContext = decodingContext;
            this.logger = logger;

            calculatePtsDts = decodingContext.DecodingOptions.TimeCorrectionOptions.PtsDtsCorrectionMethod != PtsDtsCorrectionMethod.None;
            ptsDtsRelative = decodingContext.DecodingOptions.TimeCorrectionOptions.PtsDtsCorrectionMethod ==
                PtsDtsCorrectionMethod.Relative;

            this.ignoreScrambled = ignoreScrambled;
            this.forceBitrate = forceBitrate;

            Initialize();
        }

        #endregion Constructors

        #region Public Properties
        public static ExecutionDataflowBlockOptions DefaultFlowOptions
        {
            get
            {
                return new ExecutionDataflowBlockOptions
                {
                    SingleProducerConstrained = true,
                    EnsureOrdered = true,
                    MaxDegreeOfParallelism = 1
                };
            }
        }
        #endregion Public Properties

        #region Public Methods

        public void Initialize()
        {
            pidContexts.Clear();
            pktCount = 0;
            lastPacketId = 0;

            //Update programm and service infos.
            decodingContext.InfoChangeAdapter.TableChangeDetected += Decoder_TableChangeDetected;
        }

        public TsPacket ProcessPacket(TsPacket tsPacket)
        {
            lastPacketId = tsPacket.ID;

            // Check for NullPackets and TransportErrors.
            // Null and TransportErrors should have been removed earlier in the chain.  But all it takes is one to break things.
            // Also some devices generate TransportErrors payloads with valid-looking AdaptationFields.  (This sets off TrueHD to stop working.)
            // Another option would be to make sure that the AdaptationFieldExists is set to false on NullPackets, 
            // and add code here to ignore the NULL bit of the adaptation field if the AdapatationFieldExists is false.
            // That would be less safe than just getting rid of these obviously bad packets, because we might prematurely end up in the NullPacket FieldSection 
            // which would be a failure that none of the adapatation-related code would look for.
            if (tsPacket.Pid == PidType.NullPid || tsPacket.TransportErrorIndicator)
            {
                return tsPacket;
            }

            if (tsPacket.Pid == PidType.PatPid || tsPacket.Pid == 0x1000)
            {
                return tsPacket;
            }

            var pidContext = GetOrAddPidContext(tsPacket.Pid);

            // Anyway, set if packet with 0 - not scrambled - comes after having already seen scrambled...
            if (tsPacket.ScramblingControl != 0)
            {
                pidContext.Scrambled = true;
            }

            var forcedBitrate = forceBitrate ?? decodingContext.Counters.BitRate;

            if (forcedBitrate == 0 || (pidContext.Scrambled && ignoreScrambled))
            {
                // nothing to do, just remember the stats and continue: 
                pktCount += 1;
                return tsPacket;
            }

            if (tsPacket.AdaptationFieldExists && tsPacket.AdaptationField.PcrFlag && (tsPacket.AdaptationField.FieldSize > 1))
            {
                // If not found - this will produce stream without PCR in those packets.
                pidContext.PcrPid = tsPacket.Pid;

                pidContext.LastOriginalPCR = tsPacket.AdaptationField.Pcr;

                if (!pidContext.LastUpdatedPCR.HasValue)
                {
                    logger.Debug($"Start fixing PCR in PID {tsPacket.Pid:X} ({tsPacket.Pid})");
                    pidContext.LastUpdatedPCR = pidContext.LastOriginalPCR;
                }
                else
                {
                    var newPcr = ComputeNextPCR(pidContext.LastUpdatedPCR.Value, (ulong)(pktCount - pidContext.PktLastPCR), forcedBitrate);
                    tsPacket.SetPcr(newPcr);
                    pidContext.LastUpdatedPCR = newPcr;
                }

                pidContext.PktLastPCR = pktCount;
            }

            //PTS/DTS Adapation
            if (calculatePtsDts)
            {
                if (tsPacket.PesHeader != null)
                {
                    var pesHeader = tsPacket.PesHeader.Value;

                    ulong? pts = null;
                    ulong? dts = null;

                    if (pesHeader.HasPts)
                    {
                        if (ptsDtsRelative)
                        {
                            pts = ComputeNextPtsDts2(pidContext, pesHeader.Pts, forcedBitrate, tsPacket.Pid);
                        }
                        else
                        {
                            pts = ComputeNextPtsDts(pidContext, pesHeader.Pts, forcedBitrate, tsPacket.Pid);
                        }
                    }

                    if (pesHeader.HasDts)
                    {
                        if (ptsDtsRelative)
                        {
                            dts = ComputeNextPtsDts2(pidContext, pesHeader.Dts, forcedBitrate, tsPacket.Pid);
                        }
                        else
                        {
                            dts = ComputeNextPtsDts(pidContext, pesHeader.Dts, forcedBitrate, tsPacket.Pid);
                        }
                    }

                    if (pts != null)
                    {
                        tsPacket.SetPtsDts(pts, dts);
                    }
                }
            }

            pktCount += 1;

            return tsPacket;
        }

        #endregion Public Methods

        #region ITransformBlock<TsPacketGroup, TsPacketGroup> Implementation

        protected override TsPacketGroup ProcessItem(TsPacketGroup tsPackets)
        {
            // We do not want change a shared group in case of parallel processing chains.
            var result = new TsPacketGroup(tsPackets.Count);
            for (var i = 0; i < tsPackets.Count; i++)
            {
                var tsPacket = tsPackets[i];
                result.Add(ProcessPacket(tsPacket));
            }

            decodingContext.Counters.PcrCorrectionPackets += result.Count;

            return result;
        }

        private void Decoder_TableChangeDetected(object sender, TableChangedEventArgs e)
        {
            if (e.TableId == Dtv.Model.Tables.TableId.PMT)
            {
                // Link PIDs with PCR-PID
                foreach (var programTable in decodingContext.ProgramMapTables.Values)
                {
                    foreach (var stream in programTable.EsStreams)
                    {
                        var pidContext = GetOrAddPidContext(stream.ElementaryPid);
                        if ((pidContext.PcrPid != null) && (pidContext.PcrPid.Value == programTable.PcrPid))
                        {
                            continue;
                        }

                        logger.Debug($"Start fixing PCR in ES-PID {stream.ElementaryPid:X} ({stream.ElementaryPid}) " +
                            $"with Pcr-PID  {programTable.PcrPid:X} ({programTable.PcrPid})");
                        pidContext.PcrPid = programTable.PcrPid;
                    }
                }
            }
        }

        #endregion ITransformBlock<TsPacketGroup, TsPacketGroup> Implementation

        #region Private methods

        private PidContext GetOrAddPidContext(ushort pid)
        {
            if (!pidContexts.TryGetValue(pid, out PidContext pidContext))
            {
                pidContext = new PidContext();
                pidContexts.Add(pid, pidContext);
            }
            return pidContext;
        }

        private ulong ComputeNextPCR(ulong lastPcr, ulong packetDistance, uint bitrate)
        {
            return lastPcr + ((packetDistance * 8 * decodingContext.TsPacketSize * 27000000) / bitrate);
        }

        private ulong? ComputeNextPtsDts2(PidContext pidContext, ulong originalTs, uint bitrate,
            ushort tsPacketPid)
        {
            if (pidContext.PcrPid == null)
            {
                var logMessage = string.Format("{0,10}: !pidContext.PcrPid.HasValue PID: {1}",
                        pktCount, tsPacketPid);
                logger.Debug(logMessage);
                return null;
            }

            if (pidContext.PcrPid.Value == (short)PidType.NullPid)
            {
                var logMessage = string.Format("{0,10}: pidContext.PcrPid.Value == (short)PidType.NullPid)",
                        pktCount);
                logger.Debug(logMessage);
                return null;
            }

            var pcrPidContext = GetOrAddPidContext(pidContext.PcrPid.Value);

            if (!pcrPidContext.LastUpdatedPCR.HasValue || !pcrPidContext.LastOriginalPCR.HasValue)
            {
                // Cannot rebase a PTS/DTS if we have no PCR corresponding to it
                var logMessage = string.Format("{0,10}: There is no PCR found yet in the PCR PID {1} for PID {2}, cannot compute a new PTS/DTS.",
                        pktCount, pidContext.PcrPid, tsPacketPid);
                logger.Debug(logMessage);
                return null;
            }

            // 1/27000000 -> 1/90000  
            long delta = (long)(pcrPidContext.LastUpdatedPCR.Value - pcrPidContext.LastOriginalPCR.Value);
            delta /= 300;

            var newPts = (long)originalTs + delta;

            if (newPts < 0)
            {
                // I do not know where this is coming from or what to do.
                // Fall back to computing it from the bitrate
                return ComputeNextPtsDts(pidContext, originalTs, bitrate, tsPacketPid);
            }

            return (ulong)newPts;
        }

        private ulong? ComputeNextPtsDts(PidContext pidContext, ulong originalTs, uint bitrate,
            ushort tsPacketPid)
        {
            if (pidContext.PcrPid == null)
            {
                return null;
            }

            if (pidContext.PcrPid.Value == (short)PidType.NullPid)
            {
                return null;
            }

            var pcrPidContext = GetOrAddPidContext(pidContext.PcrPid.Value);

            // We do not have seen this PCR pid yet.
            if (!pcrPidContext.LastUpdatedPCR.HasValue)
            {
                return null;
            }

            var expectedPcr = ComputeNextPCR(pcrPidContext.LastUpdatedPCR.Value, (ulong)(pktCount - pcrPidContext.PktLastPCR), bitrate);

            if (pidContext.SyncPDTS)
            {
                // Diagnostics
                var dif = (long)(originalTs - (expectedPcr / 300));
                pidContext.SyncPDTS = System.Math.Abs(dif) < 90000;
            }

            // nothing to explore here. If we go out of sync of a fist glance, there is
            // hope that the pts will wrap around soon and allow to sync again.
            if (pidContext.SyncPDTS)
            {
                return null;
            }

            if (pcrPidContext.LastOriginalPCR.HasValue)
            {
                var originalExpectedPcr = ComputeNextPCR(pcrPidContext.LastOriginalPCR.Value, (ulong)(pktCount - pcrPidContext.PktLastPCR), bitrate);
                var refDiff = (long)(originalTs - (originalExpectedPcr / 300));
                var expectedPdts = (long)(expectedPcr / 300) + refDiff;

                if (expectedPdts < 0)
                {
                    return (ulong)(expectedPcr / 300);
                }

                return (ulong)expectedPdts;
            }

            return null;
        }

        #endregion Private methods
    }
}
