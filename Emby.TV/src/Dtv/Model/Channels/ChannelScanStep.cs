/*
 * Represents one tuning target in a channel scan. It records where the target came from, its
 * scheduled-to-finished status, and the channels and extra targets it discovered. Each step builds
 * its own DecodingContext from the parent context's DecodingOptions and CancellationToken.
 * Cancelling the context's source therefore stops decoding in every step at once. ScanContext and
 * DecodingContext are XmlIgnore, so a deserialized step has neither until they are assigned again.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using Emby.TV.Dtv.Model.Channels.Enums;
using Emby.TV.Dtv.Model.Common;
using Emby.TV.Dtv.Model.Decoding;
using Emby.TV.Dtv.Model.Tuning;

namespace Emby.TV.Dtv.Model.Channels;

public class ChannelScanStep : INotifyPropertyChanged
{
    private ScanStepStatus status;
    private string? statusText;

    public event PropertyChangedEventHandler? PropertyChanged;

    public ChannelScanStep(int stepId, ChannelScanContext scanContext, TuningInfoBase? tuningInfo, ScanStepDataOrigin dataOrigin)
    {
        ScanContext = scanContext;
        TuningInfo = tuningInfo;
        DataOrigin = dataOrigin;
        StepId = stepId;
        // A new step starts as Scheduled.
        Status = ScanStepStatus.Scheduled;

        // Use a fresh decoding context for each step
        DecodingContext = new DecodingContext(188, scanContext.DecodingOptions, scanContext.CancellationToken);
        
        // The result lists start empty rather than null. The private constructor leaves them null
        // unless deserialization fills them.
        DiscoveredChannels = new System.Collections.Generic.List<DtvScannedChannel>();
        DiscoveredExtraTargets = new System.Collections.Generic.List<DiscoveredScanTarget>();
    }

    /// <summary>
    /// Used only by serializers.
    /// </summary>
    [UsedImplicitly]
    private ChannelScanStep()
    {
    }
    
    public int StepId { get; set; }

    [XmlIgnore]
    public ChannelScanContext ScanContext { get; set; }

    [XmlIgnore]
    public DecodingContext DecodingContext { get; set; }

    public ScanStepStatus Status
    {
        get { return status; }
        set
        {
            if (value == status) return;
            status = value;
            OnPropertyChanged();
        }
    }

    public string? StatusText
    {
        get { return statusText; }
        set
        {
            if (value == statusText) return;
            statusText = value;
            OnPropertyChanged();
        }
    }

    public ScanStepDataOrigin DataOrigin { get; set; }

    public TuningInfoBase? TuningInfo { get; set; }

    public System.Collections.Generic.List<DtvScannedChannel>? DiscoveredChannels { get; set; }

    public System.Collections.Generic.List<DiscoveredScanTarget>? DiscoveredExtraTargets { get; set; }

    [NotifyPropertyChangedInvocator]
    protected virtual void OnPropertyChanged([CallerMemberName] string? propertyName = null)
    {
        this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
