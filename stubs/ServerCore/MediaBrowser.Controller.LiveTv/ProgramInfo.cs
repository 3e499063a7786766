// Stand-in for the server core: a guide program as a listings provider reports it.
using System;
using System.Collections.Generic;
using MediaBrowser.Model.LiveTv;

namespace MediaBrowser.Controller.LiveTv
{
    public class ProgramInfo
    {
        public string Id { get; set; }
        public string ChannelId { get; set; }
        public string Name { get; set; }
        public string Overview { get; set; }
        public string OfficialRating { get; set; }
        public DateTimeOffset StartDate { get; set; }
        public DateTimeOffset EndDate { get; set; }
        public DateTimeOffset? OriginalAirDate { get; set; }
        public int? ProductionYear { get; set; }
        public int? SeasonNumber { get; set; }
        public int? EpisodeNumber { get; set; }
        public string EpisodeTitle { get; set; }
        public List<string> Genres { get; set; } = new List<string>();
        public string ImageUrl { get; set; }
        public int? ImageWidth { get; set; }
        public int? ImageHeight { get; set; }
        public ProgramAudio? Audio { get; set; }
        public string ShowId { get; set; }
        public string SeriesId { get; set; }
        public Dictionary<string, string> SeriesProviderIds { get; set; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public bool IsNew { get; set; }
        public bool IsRepeat { get; set; }
        public bool IsLive { get; set; }
        public bool IsPremiere { get; set; }
        public bool IsEducational { get; set; }
        public bool IsHD { get; set; }
        public bool Is3D { get; set; }
        public bool IsKids { get; set; }
        public bool IsMovie { get; set; }
        public bool IsNews { get; set; }
        public bool IsSeries { get; set; }
        public bool IsSports { get; set; }
    }
}
