using System.Collections.Generic;

namespace Emby.Ffmpeg.Model.Serialization
{
    /// <summary>
    /// A plain record of a command for the transcoding log: its inputs, outputs, filter graph and
    /// the command line it renders to.
    /// </summary>
    public class FfmpegCommandInfo
    {
        public string CommandLine { get; set; }

        public List<string> GlobalOptions { get; set; } = new List<string>();

        public List<FfmpegInputInfo> Inputs { get; set; } = new List<FfmpegInputInfo>();

        public string FilterGraph { get; set; }

        public List<FfmpegOutputInfo> Outputs { get; set; } = new List<FfmpegOutputInfo>();
    }
}
