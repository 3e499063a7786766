/*
 * Describes one output rendition by its id and by the program's PMT PID and streams, which are
 * read live from the decoding context. It also owns the continuity fixer used by every segment
 * file written for this rendition.
 */
using System.Collections.Generic;
using Emby.Media.Model.Containers;
using Emby.TV.Dtv.Model.Decoding;
using Emby.TV.TsProcessor.DataFlow.Output.Utils;

namespace Emby.TV.TsProcessor.Hls.Renditions
{
    public class HlsRendition
    {
        private readonly ProgramDecodingContext programDecodingContext;
        private ContinuityFixer continuityFixer;

        public HlsRendition(int renditionId, ProgramDecodingContext programDecodingContext)
        {
            this.programDecodingContext = programDecodingContext;
            RenditionId = renditionId;
        }

        public ContinuityFixer ContinuityFixer
        {
            get
            {
                // Created lazily for the PAT and PMT PIDs once the PMT PID is known; while that
                // PID is 0, this property returns null.
                if (continuityFixer == null && ProgramPmtPid != 0)
                {
                    continuityFixer =
                        new ContinuityFixer(new List<ushort>() {TsStreamUtils.PidPat, ProgramPmtPid});
                }

                return continuityFixer;
            }
        }

        public int RenditionId { get; }

        public ushort ProgramPmtPid => programDecodingContext.ProgramPmtPid;

        public TvChannelStreams StreamInfo => programDecodingContext.ProgramStreams;
    }
}
