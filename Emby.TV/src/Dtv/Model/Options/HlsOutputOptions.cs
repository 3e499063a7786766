using System;

namespace Emby.TV.Dtv.Model.Options
{
    public class HlsOutputOptions
    {
        public string TargetFolder { get; set; }

        /// <summary>The base name of the playlists and segment files.</summary>
        public string OutputName { get; set; } = "stream";

        /// <summary>The target segment length in seconds.</summary>
        public int SegmentLength { get; set; } = 3;

        /// <summary>How far back segments are kept.</summary>
        public TimeSpan MaximumSequenceLength { get; set; } = TimeSpan.FromMinutes(10);

        public bool OverwriteExisting { get; set; }
    }
}
