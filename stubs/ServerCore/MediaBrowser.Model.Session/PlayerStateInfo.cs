// Stand-in for the server core: the state of a player.
using System;

namespace MediaBrowser.Model.Session
{
    public class PlayerStateInfo
    {
        public long? PositionTicks { get; set; }
        public bool IsPaused { get; set; }
        public bool IsMuted { get; set; }
        public int? VolumeLevel { get; set; }
        public int? AudioStreamIndex { get; set; }
        public int? SubtitleStreamIndex { get; set; }
        public int SubtitleOffset { get; set; }
        public double PlaybackRate { get; set; } = 1;
        public bool Shuffle { get; set; }
        public RepeatMode RepeatMode { get; set; }
        public SleepTimerMode SleepTimerMode { get; set; }
        public DateTimeOffset? SleepTimerEndTime { get; set; }
    }
}
