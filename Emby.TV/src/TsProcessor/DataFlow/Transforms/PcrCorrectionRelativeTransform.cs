#pragma warning disable CS1591  // Disable warning for missing XML comments
using System;
using System.Collections.Concurrent;
using System.Threading.Tasks.Dataflow;
using System.Diagnostics;
using Emby.TV.TsProcessor.DataFlow.Base;
using Emby.TV.Dtv.Model.Decoding;
using Emby.TV.Dtv.Model.Packets;
using Emby.TV.Dtv.Model.Options.Enums;
using Emby.TV.Dtv.Model.Tables;
using System.Linq;
using MediaBrowser.Model.System;
using MediaBrowser.Model.Logging;
using MediaBrowser.Model.Dto;

namespace Emby.TV.TsProcessor.DataFlow.Transforms
{
    /// <remarks>
    ///   Converts all PCRs in a single stream so they appear to start on a 0 second PCR point.
    /// </remarks>
    public class PcrCorrectionRelativeTransform : BaseTransformBlockSync<TsPacketGroup, TsPacketGroup>
    {
        #region Private Fields

        private readonly DecodingContext decodingContext;
        private readonly ILogger logger;

        private readonly bool ignoreScrambled;
        private readonly uint? forceBitrate;
        private readonly bool calculatePtsDts;
        private readonly bool ptsDtsRelative;

        private readonly ConcurrentDictionary<ushort, PidContext> pidContexts = new
                ConcurrentDictionary<ushort, PidContext>();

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

        private long pktCount;

        private long lastPacketId;

        #endregion

        #region Constructors

        /// <summary>
        ///   Initializes a new instance of the <see cref="PcrCorrectionRelativeTransform"/> class.
        /// </summary>
        /// <param name="decodingContext">Parsing context instance for configuration and shared variable.</param>
        public PcrCorrectionRelativeTransform(IServiceRoot serviceRoot, DecodingContext decodingContext, ILogger logger, bool ignoreScrambled,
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

        #endregion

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
        #endregion

        #region Public Methods

        public void Initialize()
        {
            pidContexts.Clear();
            pktCount = 0;
            lastPacketId = 0;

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
            if(tsPacket.Pid == PidType.NullPid || tsPacket.TransportErrorIndicator)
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
                // nothing to do
                pktCount += 1;
                return tsPacket;
            }

            // PCR Correction
            if (tsPacket.AdaptationFieldExists && tsPacket.AdaptationField.PcrFlag && (tsPacket.AdaptationField.FieldSize > 1))
            {
                pidContext.PcrPid = tsPacket.Pid;

                // If this is the beginning of the PCR stream for the Video PID, save the PCR and start the relative offset from that point.
                if (!pidContext.LastUpdatedPCR.HasValue || !pidContext.LastOriginalPCR.HasValue)
                {
                    pidContext.LastOriginalPCR = tsPacket.AdaptationField.Pcr;
                    
                    logger.Debug($"Start fixing PCR in PID {tsPacket.Pid:X} ({tsPacket.Pid})");
                    pidContext.LastUpdatedPCR = pidContext.LastOriginalPCR;
                }
                else
                {
                    var expectedDelta = (long)ComputeNextPcr(0, (ulong)(pktCount - pidContext.PktLastPCR), forcedBitrate);
                    var origDelta = (long)(tsPacket.AdaptationField.Pcr - pidContext.LastOriginalPCR.Value);
                    if(origDelta < 0 || origDelta > expectedDelta * 50) // Diagnostics and a sanity check...
                    {
                        var logMessage = string.Format("{0,10}: Apply expected delta {1} instead original:{2} - Factor: {3} PcrPid: {4}",
                                    pktCount, expectedDelta, origDelta, origDelta / expectedDelta, pidContext.PcrPid);
                        logger.Debug(logMessage);
                        pidContext.LastUpdatedPCR = pidContext.LastUpdatedPCR + (ulong)expectedDelta;
                    }
                    else
                    {
                        pidContext.LastUpdatedPCR = pidContext.LastUpdatedPCR + (ulong)origDelta;
                    }
                    pidContext.LastOriginalPCR = tsPacket.AdaptationField.Pcr;

                    tsPacket.SetPcr(pidContext.LastUpdatedPCR.Value);
                }
                pidContext.PktLastPCR  = pktCount;
            }

            // Pts/Dts Adapation
            if (calculatePtsDts)
            {
                if (tsPacket.PesHeader != null)
                {
                    var pesHeader = tsPacket.PesHeader.Value;

                    ulong? pts = null;
                    ulong? dts = null;
 
                    if (pesHeader.HasPts)
                    {
                        if(ptsDtsRelative)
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
                        if(ptsDtsRelative)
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

        #endregion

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
            if (e.TableId == TableId.PMT)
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

        #endregion

        #region Private methods

        private PidContext GetOrAddPidContext(ushort pid)
        {
            var result = pidContexts.GetOrAdd(pid, (s) =>
            {
                var logMessage = string.Format("{0,10}: Created new PID Context for {1}",
                        pktCount, pid);
                logger.Debug(logMessage);
                return new PidContext();
            });
            
            return result;
        }

        private ulong ComputeNextPcr(ulong lastPcr, ulong packetDistance, uint bitrate)
        {
            return lastPcr + ((packetDistance * 8 * decodingContext.TsPacketSize * 27000000) / bitrate);
        }

        //Compute from pcr and pts
        private ulong? ComputeNextPtsDts2(PidContext pidContext, ulong originalTs, uint bitrate,
            ushort tsPacketPid)
        {
            if(pidContext.PcrPid == null)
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

        //Compute from bitrate
        private ulong? ComputeNextPtsDts(PidContext pidContext, ulong originalTs, uint bitrate,
            ushort tsPacketPid)
        {
            if(pidContext.PcrPid == null)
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

            if (!pcrPidContext.LastUpdatedPCR.HasValue)
            {
                // Cannot rebase a POS/DTS if we have no PCR corresponding to it
                var logMessage = string.Format("{0,10}: There is no PCR found yet in the PCR PID {1} for PID {2}, cannot compute a new PTS/DTS.",
                        pktCount, pidContext.PcrPid, tsPacketPid);
                logger.Debug(logMessage);
                return null;
            }

            var expectedPcr = ComputeNextPcr(pcrPidContext.LastUpdatedPCR.Value, (ulong)(pktCount - pcrPidContext.PktLastPCR), bitrate);
            
            if (pidContext.SyncPDTS)
            {
                // Diagnostics
                var dif = (long) (originalTs - (expectedPcr/300));
                pidContext.SyncPDTS = Math.Abs(dif) < 90000;
            }

            // nothing to explore here. If we go out of sync of a fist glance, there is
            // hope that the pts will wrap around soon and allow to sync again.
            if (pidContext.SyncPDTS)
            {
                var logMessage = string.Format("{0,10}: The difference between the PTS/DTS and the PCR remains small, keep the original PTS/DTS - tsPacketPid:{1} PcrPid:{2}",
                        pktCount, tsPacketPid, pidContext.PcrPid);
                logger.Debug(logMessage);
                return null;
            }

            if (pcrPidContext.LastOriginalPCR.HasValue)
            {
                
                var originalExpectedPcr = ComputeNextPcr(pcrPidContext.LastOriginalPCR.Value, (ulong)(pktCount - pcrPidContext.PktLastPCR), bitrate);
                var refDiff = (long)(originalTs - (originalExpectedPcr / 300));

                var expectedPdts = (long)(expectedPcr / 300) + refDiff;


                if (expectedPdts < 0)
                {
                    expectedPdts = (long)(expectedPcr / 300);
                }

                return (ulong)expectedPdts;
            }

            return null;
        }

        #endregion
    }
}
