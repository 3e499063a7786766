/*
 * Records a transport stream that network information pointed to during a scan. The constructor
 * copies the stream's IDs, tuning info and signal source from a NetworkInformationItem, and the
 * copy is paired with an observable status and status text. Setters raise PropertyChanged only
 * when the value changes, so a list of targets can show status updates as the scan proceeds.
 */
using Emby.TV.Dtv.Model.Channels.Enums;
using Emby.TV.Dtv.Model.Common;
using Emby.TV.Dtv.Model.Tables.NetworkInformation;
using Emby.TV.Dtv.Model.Tuning;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Emby.TV.Dtv.Model.Channels;

public class DiscoveredScanTarget : INotifyPropertyChanged
{
    private ScanTargetStatus  status;
    private string? statusText;
    
    public event PropertyChangedEventHandler? PropertyChanged;

    public DiscoveredScanTarget(NetworkInformationItem netInfoItem, ScanTargetStatus status, string? statusText)
    {
        // Writes the field directly, so no event is raised. Status goes through its setter, but no
        // handler can be attached yet. netInfoItem must be non-null.
        this.statusText = statusText;
        this.TuningInfo = netInfoItem.TuningInfo;
        this.Status = status;
        this.TransportStreamId = netInfoItem.TransportStreamId;
        this.OriginalNetworkId = netInfoItem.OriginalNetworkId;
        this.OriginalNetworkIdString = netInfoItem.OriginalNetworkIdString;
        this.SignalSourceInfo = netInfoItem.SignalSourceInfo;
    }

    /// <summary>
    /// Used only by serializers. It leaves every value at its default.
    /// </summary>
    [UsedImplicitly]
    private DiscoveredScanTarget()
    {
    }

    /// <summary>
    /// Both IDs are 16-bit unsigned values copied unchanged from the network information item.
    /// </summary>
    public ushort TransportStreamId { get; set; }
    public ushort OriginalNetworkId { get; set; }

    public string? OriginalNetworkIdString { get; set; }

    public ScanTargetStatus Status
    {
        get
        {
            return status;
        }
        set
        {
            if (value == status) return;
            status = value;
            OnPropertyChanged();
        }
    }

    public string? StatusText
    {
        get
        {
            return statusText;
        }
        set
        {
            if (value == statusText) return;
            statusText = value;
            OnPropertyChanged();
        }
    }

    public TuningInfoBase? TuningInfo { get; set; }

    public string? SignalSourceInfo { get; set; }

    /// <summary>
    /// Produces two lines joined by CRLF. A null TuningInfo or OriginalNetworkIdString prints as
    /// empty text.
    /// </summary>
    public override string ToString()
    {
        return
            $"Status: {this.Status}, TransportStreamId: {this.TransportStreamId}, OriginalNetworkId: {this.OriginalNetworkId}, OriginalNetworkIdString: {this.OriginalNetworkIdString}\r\nTuningInfo: {this.TuningInfo}";
    }
    
    [NotifyPropertyChangedInvocator]
    protected virtual void OnPropertyChanged([CallerMemberName] string? propertyName = null)
    {
        this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
