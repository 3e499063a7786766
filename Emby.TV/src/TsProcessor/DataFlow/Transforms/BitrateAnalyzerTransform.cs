using MediaBrowser.Model.Logging;
using MediaBrowser.Model.System;
using System.Collections.Generic;
using System.Threading.Tasks.Dataflow;
using Emby.TV.TsProcessor.DataFlow.Base;
using Emby.TV.Dtv.Model.Decoding;
using Emby.TV.Dtv.Model.Packets;

namespace Emby.TV.TsProcessor.DataFlow.Transforms
{
  /// <summary>
  /// Estimates the stream bitrate from pairs of PCR or DTS values per PID and publishes it to the
  /// shared counters at fixed packet intervals. Packets pass through unchanged.
  /// </summary>
  public class BitrateAnalyzerTransform : BaseTransformBlockSync<TsPacketGroup, TsPacketGroup>
  {
    private readonly DecodingContext decodingContext;
    private readonly DecodingCounters counters;
    // Options
    private bool useDts;

    private uint minimumPids;
    private uint minumumPcrs;

    // Work Variables
    private bool bitrateValid;
    private ulong bitrateSum188;
    private ulong computedBitrateCount;
    private ulong totalPacketCount;
    private uint completedPids;
    private uint pcrPidCount;
    private uint discontinuityCount;

    private class BitratePidContext
    {
      public ulong Ts_pkt_cnt;

      public ushort Cur_continuity;

      /// <summary>
      /// Zero means no previous timestamp. This is why zero PCRs are ignored and why
      /// discontinuities clear the value.
      /// </summary>
      public ulong Last_pcr_value;
      public ulong Last_pcr_packet;
      public ulong Ts_bitrate_188;
      public ulong Ts_bitrate_cnt { get; set; }
    }

    private readonly Dictionary<ushort, BitratePidContext> pidContexts = new Dictionary<ushort, BitratePidContext>();
    private readonly uint retryPacketIntervalUnknown = 200;
    private readonly uint updateBitratePacketInterval = 200;

    #region Constructor
    public BitrateAnalyzerTransform(
      IServiceRoot serviceRoot,
      ILogger logger,
      DecodingContext decodingContext,
      uint minimumPids,
      uint minumumPcr,
      uint retryPacketIntervalUnknown,
      uint updateBitratePacketInterval)
      : this(serviceRoot, logger, decodingContext, minimumPids, minumumPcr)
    {
      this.retryPacketIntervalUnknown = retryPacketIntervalUnknown;
      this.updateBitratePacketInterval = updateBitratePacketInterval;
    }

    public BitrateAnalyzerTransform(IServiceRoot serviceRoot,
      ILogger logger,
      DecodingContext decodingContext,
      uint minimumPids = 1,
      uint minumumPcrs = 64)
      : base(serviceRoot, logger, DefaultFlowOptions, decodingContext.CancellationToken)
    {
      this.minimumPids = minimumPids;
      this.minumumPcrs = minumumPcrs;
      this.decodingContext = decodingContext;
      this.counters = decodingContext.Counters;
      Reset();
    }
    #endregion

    #region DataFlow Members
    public static ExecutionDataflowBlockOptions DefaultFlowOptions => new ExecutionDataflowBlockOptions
    { SingleProducerConstrained = true, EnsureOrdered = true, MaxDegreeOfParallelism = 1 };
    #endregion

    public bool IgnoreErrors { get; set; }

    /// <summary>
    /// The mean of all samples from all PIDs since the last Reset, truncated to uint. It is 0
    /// before any sample.
    /// </summary>
    public uint Bitrate188 => (uint)(computedBitrateCount == 0 ? 0 : bitrateSum188 / computedBitrateCount);

    #region Public Methods
    /// <summary>
    /// Processes one packet and updates the bitrate estimate
    /// </summary>
    /// <param name="tsPacket"></param>
    /// <returns></returns>
    public TsPacket ProcessPacket(TsPacket tsPacket)
    {
      totalPacketCount++;

      // Check if analysis of packet rate should be restarted
      if ((!counters.BitrateValid && totalPacketCount % retryPacketIntervalUnknown == 0)
        || (counters.BitrateValid && totalPacketCount % updateBitratePacketInterval == 0))
      {
        if (bitrateValid)
        {
          counters.BitrateValid = true;
          counters.BitRate = Bitrate188;
          // Reset zeroes totalPacketCount, so the interval count restarts from the publish point.
          Reset();
        }
      }

      //ignore packets with the transport error indicator
      if (!IgnoreErrors && tsPacket.TransportErrorIndicator)
      {
        ProcessDiscountinuity();
        return tsPacket;
      }

      // get or add a new pid context for this packet
      var pidContext = GetOrAddPidContext(tsPacket.Pid);
      pidContext.Ts_pkt_cnt++;

      // Detect discountinuity / error detection on continuity counter 
      if (!IgnoreErrors)
      {
        bool cont_err = false;
        var new_continuity = tsPacket.ContinuityCounter;
        // No need to check the first packet
        if (pidContext.Ts_pkt_cnt == 1)
        {
          pidContext.Cur_continuity = new_continuity;
        }
        else if (tsPacket.AdaptationFieldExists && tsPacket.AdaptationField.DiscontinuityIndicator)
        {
          // When discontinuity is observed then the continuity error is valid
          cont_err = true;
        }
        else if (tsPacket.ContainsPayload)
        {
          // At that point no discontinuity indicator was observed so we expect to receive either
          // the pcr current packet, or its next packet.
          var expected_continuity = (pidContext.Cur_continuity + 1) & 0x0F;
          // A repeated counter is accepted, as for a duplicate packet.
          if (new_continuity != pidContext.Cur_continuity)
          {
            cont_err = !(new_continuity == expected_continuity);
          }
        }
        else
        {
          // no data payload : don't increment the expected continuity
          if (new_continuity != pidContext.Cur_continuity)
          {
            // Without payload the counter must not change, so any change is an error.
            cont_err = !(new_continuity == pidContext.Cur_continuity);
          }
        }

        // Store the received continuity for next iteration
        pidContext.Cur_continuity = new_continuity;

        if (cont_err)
        {
          ProcessDiscountinuity();
        }
      }

      // Compute bitrate value when a PCR packet is encountered
      var hasTimestamp = false;
      ulong tsTimestamp = 0;

      // Bitrate calculation API changes from Pcr to DTS usage
      // From ETR101 290 just before "Table 4 : Error indications for player stream errors"
      // "Although not recommended for production MPEG-2 TS multiplexors, the DTS and/or the
      // PCR fields may be used for the calculation of this rate."

      // Use DTS instead of PCR if the flag useDts is set

      if (useDts
        && tsPacket.PesHeader?.HasDts == true)
      {
        // DTS ticks at 90 kHz, and multiplying by 300 puts it on the 27 MHz PCR scale.
        tsTimestamp = tsPacket.PesHeader.Value.Dts * 300UL;
        hasTimestamp = true;
      }
      else if (!useDts
        && tsPacket.AdaptationFieldExists
        && tsPacket.AdaptationField.PcrFlag && tsPacket.AdaptationField.Pcr != 0)
      {
        tsTimestamp = tsPacket.AdaptationField.Pcr;
        hasTimestamp = true;
      }

      if (hasTimestamp)
      {
        // A timestamp that goes backwards or repeats gives no sample; a backward one still
        // replaces the stored value below.
        if (pidContext.Last_pcr_value != 0 && pidContext.Last_pcr_value < tsTimestamp)
        {
          // The packets between two timestamps, times the bits per packet, are divided by the
          // elapsed ticks. With Hz27M at 27,000,000 and 188-byte packets, 100 packets across
          // 270,000 ticks (10 ms) give 100 × 1504 / 0.01 = 15,040,000 bit/s. totalPacketCount
          // counts packets on all PIDs, so this is the whole stream's rate.
          var bitrate = ((totalPacketCount - pidContext.Last_pcr_packet)
            * TsConstants.Hz27M * TsConstants.TsPacketLength * 8UL)
            / (tsTimestamp - pidContext.Last_pcr_value);
          pidContext.Ts_bitrate_188 += bitrate;
          pidContext.Ts_bitrate_cnt++;

          if (pidContext.Ts_bitrate_cnt == 1)
          {
            pcrPidCount++;
          }

          bitrateSum188 += bitrate;
          computedBitrateCount++;

          // Count the pid as completed once enough PCR values were used
          if (pidContext.Ts_bitrate_cnt == minumumPcrs)
          {
            completedPids++;

            bitrateValid = completedPids >= minimumPids;
          }
        }
        // Update Pcr value
        if (pidContext.Last_pcr_value != tsTimestamp)
        {
          pidContext.Last_pcr_value = tsTimestamp;
          pidContext.Last_pcr_packet = totalPacketCount;
        }
      }

      return tsPacket;
    }

    /// <summary>
    /// Reset the internal state of the analyzer
    /// </summary>
    public void Reset(uint minimumPids, uint minumumPcrs)
    {
      this.minimumPids = minimumPids;
      this.minumumPcrs = minumumPcrs;
      Reset();
    }

    /// <summary>
    /// Reset leaves useDts untouched, so the flag survives later resets.
    /// </summary>
    public void ResetAndUseDTS()
    {
      Reset();
      useDts = true;
    }


    #endregion

    #region Protected Methods


    protected override TsPacketGroup ProcessItem(TsPacketGroup tsPackets)
    {
      var count = tsPackets.Count;
      for (var i = 0; i < count; i++)
      {
        ProcessPacket(tsPackets[i]);
      }

      counters.BitrateAnalyzerPackets += tsPackets.Count;
      return tsPackets;
    }

    #endregion

    #region Private methods
    private void Reset()
    {
      bitrateValid = false;
      totalPacketCount = 0;
      bitrateSum188 = 0;
      computedBitrateCount = 0;
      completedPids = 0;
      pcrPidCount = 0;
      pidContexts.Clear();
    }

    /// <summary>
    /// Clearing every PID's last timestamp keeps the next sample from spanning lost or corrupt
    /// packets.
    /// </summary>
    private void ProcessDiscountinuity()
    {
      discontinuityCount++;
      foreach (var pidContext in pidContexts.Values)
      {
        pidContext.Last_pcr_value = 0;
      }
    }

    private BitratePidContext GetOrAddPidContext(ushort pid)
    {
      if (!pidContexts.TryGetValue(pid, out BitratePidContext result))
      {
        result = new BitratePidContext();
        pidContexts.Add(pid, result);
      }
      return result;
    }
    #endregion
  }
}
