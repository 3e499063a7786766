/*
 * Holds the state of one channel scan session and can save it to or load it from an XML file. The
 * state is the device, the channel list, the ordered scan steps, the LNB settings, the decoding
 * options and the cancellation source. Setting CurrentScanStep recounts TotalSteps and
 * CompletedSteps from the statuses in ScanSteps, so progress observers are updated only when the
 * current step changes. The constructor needs a non-null scanOptions. Members marked XmlIgnore are
 * not restored by LoadFromXmlFile, so DecodingCancellationTokenSource must be assigned before
 * CancellationToken is read on a loaded context.
 */
using Emby.TV.Dtv.Model.Common;
using Emby.TV.Dtv.Model.Decoding;
using Emby.TV.Dtv.Model.Devices;
using Emby.TV.Dtv.Model.Options;
using MediaBrowser.Model.Attributes;
using MediaBrowser.Model.Serialization;
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;

namespace Emby.TV.Dtv.Model.Channels;

[Serializable]
public class ChannelScanContext : INotifyPropertyChanged
{
    private ChannelScanStep currentScanStep;

    public event PropertyChangedEventHandler? PropertyChanged;

    private int totalSteps;
    private int completedSteps;

    public ChannelScanContext(string name, DtvDevice device, DtvScannedChannelsList existingChannels, ChannelScanOptions scanOptions, CancellationToken cancellationToken)
    {
        this.Device = device;

        this.Channels = existingChannels;

        this.ScanSteps = new ChannelScanStepList();

        this.LnbHigh = 10600;
        this.LnbLow = 9750;
        this.LnbSwitch = 11700;

        // default(CancellationToken) is CancellationToken.None. A linked source cancels decoding
        // when the caller's token fires, and it can also be cancelled on its own without touching
        // the caller's token.
        if (cancellationToken != default(CancellationToken))
        {
            this.DecodingCancellationTokenSource = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);
        }
        else
        {
            this.DecodingCancellationTokenSource = new CancellationTokenSource();
        }
        this.ScanOptions = scanOptions;
        this.Name = name;

        // IsNotEmpty accepts null, so a null LogFolder skips this block. When it runs, Name must
        // be non-null, because Path.Combine throws on null. CreateDirectory does nothing if the
        // folder already exists.
        if (this.ScanOptions.LogFolder.IsNotEmpty())
        {
            string sessionLogFolder = Path.Combine(this.ScanOptions.LogFolder!, this.Name!);
            Directory.CreateDirectory(sessionLogFolder);
            this.WorkingFolder = sessionLogFolder;
        }

        // Scan steps decode only network information. EPG and splice decoding stay off, which
        // keeps each step limited to what channel discovery reads.
        this.DecodingOptions = new DecodingOptions
        {
            DecodeEpg = false,
            DecodeNetworkInformation = true,
            DecodeSpliceInfo = false,
            TimeCorrectionOptions = new TimeCorrectionOptions()
            {
            }
        };
    }

    /// <summary>
    /// Used by XmlSerializer. It leaves ScanSteps, DecodingOptions and the token source null until
    /// deserialization fills the serialized ones.
    /// </summary>
    [UsedImplicitly]
    private ChannelScanContext()
    {
    }

    public string? Name { get; set; }
    public string? WorkingFolder { get; set; }

    /// <summary>
    /// Each XmlElement entry lets the serializer write and read that concrete device type under its
    /// own element name.
    /// </summary>
    [XmlElement(typeof(DtvDevice))]
    [XmlElement(typeof(DtvOfflineScanDevice))]
    [XmlElement(typeof(DtvStaticScanDevice))]
    public DtvDevice? Device { get; set; }

    [DisplayName("SAT Switch/DISEQ")]
    public int SatSwitchNumber { get; set; }

    [DisplayName("Low Oscillator Frequency (MHz)")]
    [Description("C-band: 5,150 MHz, Ku-Band: 10,750 MHz, DBS: 11,250 MHz")]
    [MinValue(1_000)]
    [MaxValue(25_000)]
    [Required]
    public int LnbLow { get; set; } = 9750;

    [DisplayName("High Oscillator Frequency (MHz)")]
    [Description("Leave empty for non-universal LNBs")]
    [MinValue(1_000)]
    [MaxValue(25_000)]
    public int? LnbHigh { get; set; } = 10_600;

    [DisplayName("Switch Frequency (MHz)")]
    [Description("Leave empty for non-universal LNBs")]
    [MinValue(1_000)]
    [MaxValue(25_000)]
    public int? LnbSwitch { get; set; } = 11_700;

    [DisplayName("Use Custom LNB Settings")]
    [Description("Default is universal LNB: 9,750 MHz, 10,600 MHz, 11,700 MHz")]
    public bool UseCustomLnbSettings { get; set; }

    public DecodingOptions DecodingOptions { get; set; }
    public ChannelScanOptions ScanOptions { get; set; }
    public ChannelScanStepList ScanSteps { get; set; }

    public ChannelScanStep CurrentScanStep
    {
        get { return currentScanStep; }
        set
        {
            // ChannelScanStep does not override Equals, so this is a reference comparison.
            if (Equals(value, currentScanStep)) return;
            currentScanStep = value;

            // Disabled and AutoDisabled steps are left out of the total. For example, five steps
            // with one Disabled, two Succeeded, one Failed and one Scheduled give TotalSteps 4 and
            // CompletedSteps 3.
            this.TotalSteps = this.ScanSteps.Count(e => e.Status != Enums.ScanStepStatus.Disabled &&
                                                        e.Status != Enums.ScanStepStatus.AutoDisabled);
            this.CompletedSteps = this.ScanSteps.Count(e => e.Status == Enums.ScanStepStatus.Failed
                                                            || e.Status == Enums.ScanStepStatus.Succeeded);
     
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// Derived from ScanSteps in the CurrentScanStep setter, so it is not persisted.
    /// </summary>
    [XmlIgnore]
    public int TotalSteps
    {
        get { return totalSteps; }
        private set
        {
            if (value == totalSteps) return;
            totalSteps = value;
            OnPropertyChanged();
        }
    }

    [XmlIgnore]
    public int CompletedSteps
    {
        get { return completedSteps; }
        private set
        {
            if (value == completedSteps) return;
            completedSteps = value;
            OnPropertyChanged();
        }
    }
    
    public DtvScannedChannelsList Channels { get; set; }

    [XmlIgnore]
    [IgnoreDataMember]
    public CancellationTokenSource DecodingCancellationTokenSource { get; set; }    

    [XmlIgnore]
    [IgnoreDataMember]
    public CancellationToken CancellationToken => this.DecodingCancellationTokenSource.Token;

    /// <summary>
    /// Uses local time to the second, so two contexts created in the same second get the same name
    /// and share a log folder.
    /// </summary>
    public static string CreateDefaultName()
    {
        return $"ChannelScan_{DateTime.Now:yyyyMMdd_HHmmss}";
    }

    /// <summary>
    /// A null XmlResolver stops external entities and DTDs from being resolved. Normalization
    /// normalizes attribute whitespace and rejects invalid characters. The returned object has no
    /// PropertyChanged subscribers and no cancellation source.
    /// </summary>
    public static ChannelScanContext LoadFromXmlFile(string fileName)
    {
        XmlSerializer xmlSerializer = new XmlSerializer(typeof(ChannelScanContext));
        FileInfo xmlFile = new FileInfo(fileName);
        using (var stream = xmlFile.OpenRead())
        {
            XmlTextReader reader = new XmlTextReader(stream)
            {
                Normalization = true,
                XmlResolver = null
            };
            return (ChannelScanContext)xmlSerializer.Deserialize(reader)!;
        }
    }

    /// <summary>
    /// FileMode.Create truncates an existing file. Encoding.UTF8 writes a byte order mark, and the
    /// output is indented.
    /// </summary>
    public void SaveToXmlFile(string fileName)
    {
        FileInfo xmlFile = new FileInfo(fileName);
        XmlSerializer s = new XmlSerializer(this.GetType());
        using (var stream = xmlFile.Open(FileMode.Create))
        {
            XmlTextWriter textWriter = new XmlTextWriter(stream, Encoding.UTF8)
            {
                Formatting = Formatting.Indented
            };
            s.Serialize(textWriter, this);
        }
    }

    /// <summary>
    /// CallerMemberName fills in the calling property's name, so setters call this without
    /// arguments.
    /// </summary>
    [NotifyPropertyChangedInvocator]
    protected virtual void OnPropertyChanged([CallerMemberName] string? propertyName = null)
    {
        this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
