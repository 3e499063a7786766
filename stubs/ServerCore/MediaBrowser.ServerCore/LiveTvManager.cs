// Stand-in for the server core: the live TV manager. Channels and recordings are items of the library (types TvChannel
// and Recording); this stand-in schedules and records nothing, so its timer and recording events are never raised.
using System;
using System.Threading;
using MediaBrowser.Controller.Entities;
using MediaBrowser.Controller.Library;
using MediaBrowser.Controller.LiveTv;
using MediaBrowser.Model.Data;
using MediaBrowser.Model.Events;
using MediaBrowser.Model.LiveTv;
using MediaBrowser.Model.Querying;

namespace MediaBrowser.ServerCore
{
    public partial class LiveTvManager : ILiveTvManager
    {
        private readonly ILibraryManager _libraryManager;

        public LiveTvManager(ILibraryManager libraryManager)
        {
            _libraryManager = libraryManager;
        }

        public event EventHandler<GenericEventArgs<TimerEventInfo>> TimerCreated;
        public event EventHandler<GenericEventArgs<TimerEventInfo>> TimerCancelled;
        public event EventHandler<GenericEventArgs<SeriesTimerEventInfo>> SeriesTimerCreated;
        public event EventHandler<GenericEventArgs<SeriesTimerEventInfo>> SeriesTimerCancelled;
        public event EventHandler<GenericEventArgs<ActiveRecordingInfo>> RecordingStarted;
        public event EventHandler<GenericEventArgs<ActiveRecordingInfo>> RecordingEnded;

        /// <summary>
        /// Only the timer's id and name and the program's client id are filled here; the server's
        /// own timer DTOs also carry the timer's channel, start and end times and status.
        /// </summary>
        public TimerInfoDto GetTimerInfoDto(TimerInfo timer, BaseItem program)
        {
            return new TimerInfoDto { Id = timer.Id, Name = timer.Name, ProgramId = program?.GetClientId() };
        }

        public SeriesTimerInfoDto GetSeriesTimerInfoDto(SeriesTimerInfo seriesTimer)
        {
            return new SeriesTimerInfoDto { Id = seriesTimer.Id, Name = seriesTimer.Name };
        }

        public QueryResult<BaseItem> GetInternalChannels(InternalItemsQuery query, bool enableUserData, IDataContext dataContext, CancellationToken cancellationToken)
        {
            query.IncludeItemTypes = new[] { "TvChannel" };
            return _libraryManager.GetItemsResult(query, dataContext, cancellationToken);
        }

        public QueryResult<BaseItem> GetInternalRecordings(InternalItemsQuery query, bool enableUserData, IDataContext dataContext, CancellationToken cancellationToken)
        {
            query.IncludeItemTypes = new[] { "Recording" };
            return _libraryManager.GetItemsResult(query, dataContext, cancellationToken);
        }
    }
}
