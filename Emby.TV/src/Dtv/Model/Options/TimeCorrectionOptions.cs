/*
 * Groups bitrate analysis and timestamp correction settings; PCR correction starts at None,
 * PTS/DTS correction at its enum's default value.
 */
using Emby.TV.Dtv.Model.Options.Enums;

namespace Emby.TV.Dtv.Model.Options
{
    public class TimeCorrectionOptions
    {
        public bool AnalyzeStreamBitrate { get; set; }

        public PcrCorrectionMethod PcrCorrectionMethod { get; set; } = PcrCorrectionMethod.None;

        public PtsDtsCorrectionMethod PtsDtsCorrectionMethod { get; set; }
    }
}
