/*
 * Holds the user-adjustable settings of a channel scan, including timeouts, stream saving, PID
 * filtering, demux source, duplicate handling, log folder and debug level. Every setter ignores an
 * unchanged value and otherwise raises PropertyChanged with its own property name, so bound views
 * and editors follow changes. The public parameterless constructor supplies the defaults.
 * XmlSerializer uses that constructor too, so any element missing from a saved file keeps its
 * default. ChannelScanContext reads LogFolder at construction to create a per-scan working folder.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using Emby.TV.Dtv.Model.Channels.Enums;
using Emby.TV.Dtv.Model.Common;

namespace Emby.TV.Dtv.Model.Channels;

[Serializable]
public class ChannelScanOptions : INotifyPropertyChanged
{
    public event PropertyChangedEventHandler? PropertyChanged;
    
    /// <summary>
    /// Timeout and delay values are in milliseconds. The defaults are 5,000 for signal, 10,000 for
    /// service info and 2,000 for the additional read delay.
    /// </summary>
    private int signalTimeoutMs;
    private int serviceInfoTimeoutMs;
    private int additionalReadDataDelayMs;
    private StreamSaveMode streamSaveMode;
    private bool includeDiscoveredScanTargets;
    private bool hideDiscoveredDuplicates;
    private bool usePidFiltering;
    private bool setDemuxSource;
    /// <summary>
    /// Not set in the constructor, so it defaults to false.
    /// </summary>
    private bool updateExistingChannels;
    /// <summary>
    /// When non-empty, ChannelScanContext creates a subfolder named after the scan here and uses it
    /// as WorkingFolder. The default is null, which means no folder is created.
    /// </summary>
    private string? logFolder;
    private int debugLogLevel;

    public ChannelScanOptions()
    {
        // Some defaults go through properties and others through fields. At construction no
        // handler can be attached yet, so both ways give the same result.
        this.SignalTimeoutMs = 5_000;
        this.ServiceInfoTimeoutMs = 10_000;
        this.additionalReadDataDelayMs = 2_000;
        this.StreamSaveMode = StreamSaveMode.DoNotSave;
        this.includeDiscoveredScanTargets = true;
        this.usePidFiltering = false;
        this.setDemuxSource = false;
        this.hideDiscoveredDuplicates = true;
        // Level 0 is the default.
        debugLogLevel = 0;
    }

    public int SignalTimeoutMs
    {
        get { return signalTimeoutMs; }
        set
        {
            if (value == signalTimeoutMs) return;
            signalTimeoutMs = value;
            OnPropertyChanged();
        }
    }

    public int ServiceInfoTimeoutMs
    {
        get { return serviceInfoTimeoutMs; }
        set
        {
            if (value == serviceInfoTimeoutMs) return;
            serviceInfoTimeoutMs = value;
            OnPropertyChanged();
        }
    }

    public int AdditionalReadDataDelayMs
    {
        get { return additionalReadDataDelayMs; }
        set
        {
            if (value == additionalReadDataDelayMs) return;
            additionalReadDataDelayMs = value;
            OnPropertyChanged();
        }
    }

    public StreamSaveMode StreamSaveMode
    {
        get { return streamSaveMode; }
        set
        {
            if (value == streamSaveMode) return;
            streamSaveMode = value;
            OnPropertyChanged();
        }
    }

    public bool UsePidFiltering
    {
        get { return usePidFiltering; }
        set
        {
            if (value == usePidFiltering) return;
            usePidFiltering = value;
            OnPropertyChanged();
        }
    }

    public bool SetDemuxSource
    {
        get { return setDemuxSource; }
        set
        {
            if (value == setDemuxSource) return;
            setDemuxSource = value;
            OnPropertyChanged();
        }
    }
    
    public bool HideDiscoveredDuplicates
    {
        get { return hideDiscoveredDuplicates; }
        set
        {
            if (value == hideDiscoveredDuplicates) return;
            hideDiscoveredDuplicates = value;
            OnPropertyChanged();
        }
    }
    
    public bool IncludeDiscoveredScanTargets
    {
        get { return includeDiscoveredScanTargets; }
        set
        {
            if (value == includeDiscoveredScanTargets) return;
            includeDiscoveredScanTargets = value;
            OnPropertyChanged();
        }
    }

    public bool UpdateExistingChannels
    {
        get { return updateExistingChannels; }
        set
        {
            if (value == updateExistingChannels) return;
            updateExistingChannels = value;
            OnPropertyChanged();
        }
    }

    public string? LogFolder
    {
        get { return logFolder; }
        set
        {
            // String equality compares values, so changing null to an empty string counts as a
            // change and raises PropertyChanged.
            if (value == logFolder) return;
            logFolder = value;
            OnPropertyChanged();
        }
    }
    
    public int DebugLogLevel
    {
        get { return debugLogLevel; }
        set
        {
            if (value == debugLogLevel) return;
            debugLogLevel = value;
            OnPropertyChanged();
        }
    }

    [NotifyPropertyChangedInvocator]
    protected virtual void OnPropertyChanged([CallerMemberName] string? propertyName = null)
    {
        this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
