using Emby.TV.Dtv.Model.Options.Enums;

namespace Emby.TV.Dtv.Model.Options
{
    /// <summary>Which program the program filter keeps and what it decodes of it.</summary>
    public class ProgramFilterOptions
    {
        /// <summary>0 keeps the only program of a single-program stream.</summary>
        public ushort ProgramFilterProgramNumber { get; set; }

        public AudioStreamSelectionMode AudioStreamSelection { get; set; } = AudioStreamSelectionMode.AllAudioStreams;

        public bool DecodeVideoInfo { get; set; } = true;

        public bool DecodeTeletext { get; set; }

        public bool DecodeTeletextSubtitles { get; set; }
    }
}
