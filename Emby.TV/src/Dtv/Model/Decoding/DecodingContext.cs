/*
 * Holds the shared state of one decoding run: options, a cancellation source, counters, the
 * detected standard, the startup stage and the latest decoded tables. Single tables (PAT, SDT,
 * MGT, VCT) are replaced through SetTable, which raises PropertyChanged under the property's name
 * and, for a non-null table, passes its table id and PID to the adapter. PMTs go through
 * SetProgramMapTable with the same two notifications, while the other table collections are
 * concurrent maps or a queue filled directly, with no event. Once the standard has left Unknown,
 * neither TrySet method changes it again.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading;
using Emby.TV.Dtv.Model.Common.Enums;
using Emby.TV.Dtv.Model.Options;
using Emby.TV.Dtv.Model.Tables;
using Emby.TV.Dtv.Model.Tables.ExtendedText;
using Emby.TV.Dtv.Model.Tables.MasterGuide;
using Emby.TV.Dtv.Model.Tables.ProgramAssociation;
using Emby.TV.Dtv.Model.Tables.ProgramMap;
using Emby.TV.Dtv.Model.Tables.ServiceDescription;
using Emby.TV.Dtv.Model.Tables.VirtualChannel;

namespace Emby.TV.Dtv.Model.Decoding
{
    /// <summary>
    /// The state of one decoding run: its options and cancellation, the tables decoded so far and
    /// the stage counters. Table builders publish here; a new table raises PropertyChanged and
    /// InfoChangeAdapter.TableChangeDetected.
    /// </summary>
    public class DecodingContext : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing fields of the table properties, written only through SetTable so every change is
        /// announced.
        /// </summary>
        private ProgramAssociationTable programAssociationTable;
        private MasterGuideTable masterGuideTable;
        private VirtualChannelTable virtualChannelTable;
        private ServiceDescriptionTable serviceDescriptionTable;

        public DecodingContext(int packetSize, DecodingOptions decodingOptions, CancellationToken cancellationToken)
        {
            // The cast keeps only the low 16 bits of packetSize; TS packet sizes such as 188 or
            // 204 fit easily.
            TsPacketSize = (ushort)packetSize;
            // A null options argument is replaced by defaults, so DecodingOptions is never null.
            DecodingOptions = decodingOptions ?? new DecodingOptions();
            // Linking lets the run be stopped either by the caller's token or by cancelling this
            // source, without cancelling the caller's token.
            DecodingCancellationTokenSource = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public ushort TsPacketSize { get; }

        public DecodingOptions DecodingOptions { get; }

        public CancellationTokenSource DecodingCancellationTokenSource { get; }

        public CancellationToken CancellationToken => DecodingCancellationTokenSource.Token;

        public DecodingCounters Counters { get; } = new DecodingCounters();

        public InfoChangeAdapter InfoChangeAdapter { get; } = new InfoChangeAdapter();

        public DtvStandard DtvStandard { get; private set; }

        /// <summary>When set, the packetizer pauses this long after each packet group.</summary>
        public int? SimpleThrottleMs { get; set; }

        public DecodingStartupStage? StartupStage { get; private set; }

        public ProgramAssociationTable ProgramAssociationTable
        {
            get => programAssociationTable;
            // The PAT is reported on the PID the table carries; a null value only raises
            // PropertyChanged, so the fallback PID of 0 never reaches the adapter.
            set => SetTable(ref programAssociationTable, value, TableId.PAT, value?.Pid ?? 0);
        }

        /// <summary>PMTs by their PID.</summary>
        public ConcurrentDictionary<ushort, ProgramMapTable> ProgramMapTables { get; } = new ConcurrentDictionary<ushort, ProgramMapTable>();

        public ServiceDescriptionTable ServiceDescriptionTable
        {
            get => serviceDescriptionTable;
            set => SetTable(ref serviceDescriptionTable, value, TableId.SDT, PidTypeSdt);
        }

        /// <summary>SDTs of other transport streams, by transport stream id.</summary>
        public ConcurrentDictionary<ushort, ServiceDescriptionTable> ServiceDescriptionTablesOther { get; } = new ConcurrentDictionary<ushort, ServiceDescriptionTable>();

        /// <summary>Bouquet association tables by bouquet id, as read.</summary>
        public ConcurrentDictionary<ushort, BinaryTable> BouquetAssociationTables { get; } = new ConcurrentDictionary<ushort, BinaryTable>();

        /// <summary>Event information tables (DVB and ATSC) by PID, table id and table id extension, as read.</summary>
        public ConcurrentDictionary<(ushort, TableId, ushort), BinaryTable> EventInformationTables { get; } = new ConcurrentDictionary<(ushort, TableId, ushort), BinaryTable>();

        /// <summary>NIT sections (actual and other networks) by network id, as read.</summary>
        public ConcurrentDictionary<ushort, BinaryTable> NetworkInformationTables { get; } = new ConcurrentDictionary<ushort, BinaryTable>();

        /// <summary>SCTE-35 splice info sections in the order read.</summary>
        public ConcurrentQueue<byte[]> SpliceInfoSections { get; } = new ConcurrentQueue<byte[]>();

        public MasterGuideTable MasterGuideTable
        {
            get => masterGuideTable;
            set => SetTable(ref masterGuideTable, value, TableId.MGT, Packets.TsConstants.AtscPsipPid);
        }

        public VirtualChannelTable VirtualChannelTable
        {
            get => virtualChannelTable;
            // The reported table id follows the runtime type: a TerrestrialVirtualChannelTable
            // gives TVCT, any other VCT gives CVCT; both are reported on the ATSC PSIP base PID.
            set => SetTable(ref virtualChannelTable, value, value is TerrestrialVirtualChannelTable ? TableId.TVCT : TableId.CVCT, Packets.TsConstants.AtscPsipPid);
        }

        /// <summary>
        /// Filled directly by callers; changes here raise no event.
        /// </summary>
        public ConcurrentDictionary<ushort, ExtendedTextTable> ExtendedTextTables { get; } = new ConcurrentDictionary<ushort, ExtendedTextTable>();

        /// <summary>The programs the program filters keep, by program number.</summary>
        public Dictionary<ushort, ProgramDecodingContext> ProgramContexts { get; } = new Dictionary<ushort, ProgramDecodingContext>();

        /// <summary>
        /// TDT, TOT and STT times are each paired with a packet id; the context only stores these
        /// values.
        /// </summary>
        public DateTime? TdtDateTime { get; set; }

        public long TdtPacketId { get; set; }

        public DateTime? TotDateTime { get; set; }

        public long TotPacketId { get; set; }

        public DateTime? SttDateTime { get; set; }

        public long SttPacketId { get; set; }

        /// <summary>
        /// The SDT is always reported on this fixed PID, whatever the table holds.
        /// </summary>
        private const ushort PidTypeSdt = Packets.PidType.SdtPid;

        public void SetProgramMapTable(ushort pid, ProgramMapTable table)
        {
            // The indexer adds or replaces the PMT for this PID, so a new version overwrites the
            // old one before PropertyChanged names the whole collection.
            ProgramMapTables[pid] = table;
            OnPropertyChanged(nameof(ProgramMapTables));
            // table must not be null here, since the message reads its program number and version.
            InfoChangeAdapter.OnTableChanged(this, TableId.PMT, pid, $"PMT of program {table.ProgramNumber} on PID {pid}, version {table.VersionNumber}");
        }

        public void TrySetDvbStandard()
        {
            // Whichever TrySet method runs first while the standard is Unknown decides it; later
            // calls of either change nothing.
            if (DtvStandard == DtvStandard.Unknown)
            {
                DtvStandard = DtvStandard.Dvb;
            }
        }

        public void TrySetAtscStandard()
        {
            if (DtvStandard == DtvStandard.Unknown)
            {
                DtvStandard = DtvStandard.Atsc;
            }
        }

        public void ReportStartupStage(DecodingStartupStage stage, ushort programNumber = 0)
        {
            // Each call overwrites the stage, so StartupStage shows the latest one reported.
            StartupStage = stage;
        }

        /// <summary>
        /// CallerMemberName fills propertyName with the calling property's name, e.g.
        /// MasterGuideTable, so the setters need not pass it.
        /// </summary>
        private void SetTable<T>(ref T field, T value, TableId tableId, ushort pid, [CallerMemberName] string propertyName = null)
            where T : class
        {
            // PropertyChanged fires even when the value is unchanged or null; only a non-null
            // value reaches the adapter.
            field = value;
            OnPropertyChanged(propertyName);
            if (value != null)
            {
                InfoChangeAdapter.OnTableChanged(this, tableId, pid, $"{tableId} decoded on PID {pid}");
            }
        }

        private void OnPropertyChanged(string propertyName)
        {
            // Handlers run synchronously on the thread that set the table.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
