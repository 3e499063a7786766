// Stand-in for the server core: live TV channels and recordings.
using System;
using System.Threading;
using MediaBrowser.Controller.Entities;
using MediaBrowser.Model.Data;
using MediaBrowser.Model.Events;
using MediaBrowser.Model.LiveTv;
using MediaBrowser.Model.Querying;

namespace MediaBrowser.Controller.LiveTv
{
    public interface ILiveTvManager
    {
        event EventHandler<GenericEventArgs<TimerEventInfo>> TimerCreated;
        event EventHandler<GenericEventArgs<TimerEventInfo>> TimerCancelled;
        event EventHandler<GenericEventArgs<SeriesTimerEventInfo>> SeriesTimerCreated;
        event EventHandler<GenericEventArgs<SeriesTimerEventInfo>> SeriesTimerCancelled;
        event EventHandler<GenericEventArgs<ActiveRecordingInfo>> RecordingStarted;
        event EventHandler<GenericEventArgs<ActiveRecordingInfo>> RecordingEnded;

        TimerInfoDto GetTimerInfoDto(TimerInfo timer, BaseItem program);

        SeriesTimerInfoDto GetSeriesTimerInfoDto(SeriesTimerInfo seriesTimer);

        QueryResult<BaseItem> GetInternalChannels(InternalItemsQuery query, bool enableUserData, IDataContext dataContext, CancellationToken cancellationToken);

        QueryResult<BaseItem> GetInternalRecordings(InternalItemsQuery query, bool enableUserData, IDataContext dataContext, CancellationToken cancellationToken);
    }
}
