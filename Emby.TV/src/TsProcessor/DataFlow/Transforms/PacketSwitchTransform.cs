/*
 * Routes each packet of an incoming group by PID. Errored and scrambled packets are counted and
 * skipped, fixed-PID tables go to their section builders, and informational PIDs are posted to
 * infoPacketTarget. Packets on PIDs announced by the PAT (PMTs) or by the ATSC MGT (EIT, ETT) are
 * routed using PID lists read from the shared DecodingContext, which are re-read after feeding the
 * PAT and PSIP builders. A new PAT on the context clears PMT state through a PropertyChanged
 * handler. The group itself is passed on unchanged apart from EIT flags.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks.Dataflow;
using Emby.TV.TsProcessor.DataFlow.Base;
using Emby.TV.TsProcessor.Decoding.EventArgs;
using Emby.TV.TsProcessor.Decoding.TableBuilders;
using Emby.TV.Dtv.Model.Packets;
using Emby.TV.Dtv.Model.Common.Enums;
using Emby.TV.Dtv.Model.Decoding;
using Emby.TV.TsProcessor.Decoding.TableBuilders.Atsc;
using MediaBrowser.Model.System;
using MediaBrowser.Model.Logging;
using System.Linq;
using Emby.TV.Dtv.Model.Tables.ProgramAssociation;

namespace Emby.TV.TsProcessor.DataFlow.Transforms
{
  public class PacketSwitchTransform : BaseTransformBlockSync<TsPacketGroup, TsPacketGroup>
  {
    private readonly DecodingContext decodingContext;
    private readonly ILogger logger;
    /// <summary>
    /// May be null, in which case packets meant for it are simply dropped here.
    /// </summary>
    private readonly ITargetBlock<TsPacket> infoPacketTarget;

    // Table Builders
    private readonly Dictionary<ushort, ProgramMapBuilder> pmtBuilders = new Dictionary<ushort, ProgramMapBuilder>(16);
    /// <summary>
    /// Holds one ETT builder per PID, created on the first packet; unlike pmtBuilders it is not
    /// cleared when the PAT changes.
    /// </summary>
    private readonly Dictionary<ushort, ExtendedTextBuilder> ettBuilders = new Dictionary<ushort, ExtendedTextBuilder>(128);
    private ProgramAssociationBuilder patBuilder;
    private BouquetAssociationBuilder batBuilder;
    private ServiceDescriptionBuilder sdtBuilder;
    private AtscPsipBuilder atscPsipBuilder;
    private TimeAndDateBuilder tdtBuilder;

    #region ctor
    public PacketSwitchTransform(IServiceRoot serviceRoot,
      DecodingContext decodingContext,
      ILogger logger,
      ITargetBlock<TsPacket> infoPacketTarget)
      : base(serviceRoot, logger, DefaultFlowOptions, decodingContext.CancellationToken)
    {
      this.decodingContext = decodingContext;
      this.logger = logger;
      this.infoPacketTarget = infoPacketTarget;
      SetupTableBuilders();
    }
    #endregion

    #region DataFlow Members
    /// <summary>
    /// Processes one group at a time, in order; at most 50 groups wait in the input buffer, after
    /// which Post is declined and SendAsync waits.
    /// </summary>
    public static ExecutionDataflowBlockOptions DefaultFlowOptions => new ExecutionDataflowBlockOptions
    {
      SingleProducerConstrained = true,
      EnsureOrdered = true,
      MaxDegreeOfParallelism = 1,
      BoundedCapacity = 50
    };

    protected override TsPacketGroup ProcessItem(TsPacketGroup newPackets)
    {
      // The lists are read once per group and re-read right after PAT or PSIP packets, so a table
      // completed mid-group applies to later packets of the same group.
      var pmtPids = decodingContext.ProgramAssociationTable?.PidProgramNumberMap.Keys.ToList();
      var eitPids = decodingContext.MasterGuideTable?.EitPids;
      var ettPids = decodingContext.MasterGuideTable?.EttPids;

      var counters = decodingContext.Counters;
      foreach (var tsPacket in newPackets)
      {
        // Errored packets reach no builder and are not forwarded, but they stay in the returned
        // group.
        if (tsPacket.TransportErrorIndicator)
        {
          counters.TransportErrorPackets++;
          continue;
        }

        // Scrambled payloads cannot be parsed as sections.
        if (tsPacket.ScramblingControl != 0)
        {
          counters.ScrambledPackets++;
          continue;
        }

        switch (tsPacket.Pid)
        {
          case TsConstants.NullPid:
            continue;

          case TsConstants.PatPid:
            {
              patBuilder.AddPacket(tsPacket);
              pmtPids = decodingContext.ProgramAssociationTable?.PidProgramNumberMap.Keys.ToList();
              continue;
            }

          case TsConstants.DvbTdtPid:
            {
              tdtBuilder.AddPacket(tsPacket);
              continue;
            }
          case TsConstants.DvbSdtPid:
            {
              // The SDT PID also carries the BAT, so both builders receive every packet on it;
              // seeing this PID marks the stream as DVB.
              decodingContext.TrySetDvbStandard();
              batBuilder.AddPacket(tsPacket);
              sdtBuilder.AddPacket(tsPacket);
              continue;
            }
          case TsConstants.AtscPsipPid:
            {
              decodingContext.TrySetAtscStandard();
              atscPsipBuilder.AddPacket(tsPacket);
              eitPids = decodingContext.MasterGuideTable?.EitPids;
              ettPids = decodingContext.MasterGuideTable?.EttPids;
              continue;
            }
          // Packets sent to infoPacketTarget
          case PidType.NitPid:
          // NIT and RST packets mark the stream as DVB before being forwarded.
          case PidType.RstPid:
            {
              decodingContext.TrySetDvbStandard();
              infoPacketTarget?.Post(tsPacket);
              continue;
            }
          case PidType.CatPid:
          case PidType.EitPid:
          case PidType.SpliceInfoPid:
            {
              infoPacketTarget?.Post(tsPacket);
              continue;
            }
          // These PIDs only mark the stream as ATSC; their packets are not parsed.
          case PidType.AtscFirstPid:
          case PidType.AtscPatEPid:
          case PidType.AtscPsipTsePid:
            {
              decodingContext.TrySetAtscStandard();
              continue;
            }
        }

        // Only PIDs not matched above reach these checks; EIT packets are flagged and forwarded,
        // and ETT packets go to a per-PID builder.
        if (eitPids?.Contains(tsPacket.Pid) == true)
        {
          tsPacket.IsEit = true;
          if (infoPacketTarget?.Post(tsPacket) == true)
          {
            continue;
          }
        }
        else if (ettPids?.Contains(tsPacket.Pid) == true)
        {
          HandleEtt(tsPacket);
        }
        else if (tsPacket.Pid >= 0x20 && pmtPids?.Contains(tsPacket.Pid) == true)
        {
          // PIDs below 0x20 are reserved for fixed tables, so a PAT entry pointing there is not
          // handled as a PMT.
          CheckPmt(tsPacket);
        }
      }
      // Counts the whole group, skipped packets included.
      decodingContext.Counters.PacketSwitchPackets += newPackets.Count;
      return newPackets;
    }
    #endregion

    #region Private methods

    private void HandleEtt(TsPacket tsPacket)
    {
      if (!ettBuilders.TryGetValue(tsPacket.Pid, out ExtendedTextBuilder ettBuilder))
      {
        ettBuilder = new ExtendedTextBuilder(tsPacket.Pid, decodingContext, logger);
        ettBuilders.Add(tsPacket.Pid, ettBuilder);
      }
      ettBuilder.AddPacket(tsPacket);
    }    

    private void CheckPmt(TsPacket tsPacket)
    {
      if (!pmtBuilders.TryGetValue(tsPacket.Pid, out ProgramMapBuilder pmtBuilder))
      {
        pmtBuilder = new ProgramMapBuilder(tsPacket.Pid, decodingContext, logger);
        pmtBuilders.Add(tsPacket.Pid, pmtBuilder);
      }
      pmtBuilder.AddPacket(tsPacket);
    }

    private void SetupTableBuilders()
    {
      patBuilder = new ProgramAssociationBuilder(decodingContext, logger);
      tdtBuilder = new TimeAndDateBuilder(decodingContext, logger);

      decodingContext.PropertyChanged += DecodingContext_PropertyChanged;
      pmtBuilders.Clear();

      batBuilder = new BouquetAssociationBuilder(decodingContext, logger);
      sdtBuilder = new ServiceDescriptionBuilder(decodingContext, logger);
      atscPsipBuilder = new AtscPsipBuilder(decodingContext, logger);
    }

    /// <summary>
    /// A new PAT can move programs to other PIDs, so PMT builders and stored PMTs are discarded and
    /// a fresh SDT builder starts collecting again.
    /// </summary>
    private void DecodingContext_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      if (e.PropertyName == nameof(decodingContext.ProgramAssociationTable))
      {
        pmtBuilders.Clear();
        decodingContext.ProgramMapTables.Clear();
        sdtBuilder = new ServiceDescriptionBuilder(decodingContext, logger);
      }
    }
    #endregion
  }
}
