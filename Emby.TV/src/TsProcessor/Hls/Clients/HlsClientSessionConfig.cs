using Emby.Hls.Model.Playlists.Enums;
using Emby.Server.MediaEncoding.Encoder;
using Emby.TV.TsProcessor.Hls.Enums;
using System;
using System.Xml.Serialization;

#nullable enable

namespace Emby.TV.TsProcessor.Hls.Clients
{
    /// <summary>
    /// Configuration wrapper around raw client-session parameters.
    /// Allows caller (e.g. API layer) to build once and pass a single object
    /// around. If it gains behavior later (validation, derived defaults),
    /// it won't break the construction API.
    /// </summary>
    [Serializable]
    public class HlsClientSessionConfig
    {
        /// <summary>
        /// By default, date-time and independent-segments tags are on, there is no leading
        /// discontinuity, and in-progress segments are included. Both transcode modes start at
        /// their enum default.
        /// </summary>
        public HlsClientSessionConfig(string? playListBaseName, HlsClientProfile clientProfile)
        {
            PlayListBaseName = playListBaseName;
            ClientProfile = clientProfile;
            WriteProgramDateTimeTags = true;
            WriteIndependentSegmentsTag = true;
            StartWithDiscontinuity = false;
            SegmentInclusionLevel = HlsSegmentInclusionLevel.Preload;
        }

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor. This one uses no base name and
        /// an HLS version 3 profile.
        /// </summary>
        public HlsClientSessionConfig()
            : this(null, new HlsClientProfile(HlsVersion.Version3))
        {
        }

        public string? PlayListBaseName { get; set; }

        public HlsClientProfile ClientProfile { get; set; }

        public bool UseMasterPlaylist { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether program date time tags are written.
        /// Omit program date time tags to ensure a stream that does not loop,
        /// otherwise some players consider HLS content to be a live-stream loop.
        /// </summary>
        public bool WriteProgramDateTimeTags { get; set; }

        public bool WriteIndependentSegmentsTag { get; set; }

        public bool StartWithDiscontinuity { get; set; }

        /// <summary>
        /// The session compares levels with "&lt;", so the enum order decides which segment states
        /// are listed.
        /// </summary>
        public HlsSegmentInclusionLevel SegmentInclusionLevel { get; set; }

        /// <summary>
        /// Always or Never overrides the session's automatic video choice. Any other value keeps
        /// it.
        /// </summary>
        public HlsTranscodeMode TranscodeVideo { get; set; }

        public HlsTranscodeMode TranscodeAudio { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to use source stream as is (no deinterlacing).
        /// If false, deinterlacing will occur automatically if needed.
        /// </summary>
        public bool SkipDeinterlacing { get; set; }

        /// <summary>
        /// In this mode, the private output shares the source folder under its own output name. If
        /// EncodingJobInfo is unset, the session builds one and stores it here.
        /// </summary>
        public bool TvTestAppMode { get; set; }

        /// <summary>
        /// (Advanced) Gets or sets an EncodingJobInfo with full jobs instructions.
        /// Populating this may override other settings on this class that serve the same purpose.
        /// This is just a way to access all options FFmpeg provides using an EncodingJobInfo instance.
        /// </summary>
        [XmlIgnore]
        [field: NonSerialized]
        public EncodingJobInfo? EncodingJobInfo { get; set; }
    }
}
