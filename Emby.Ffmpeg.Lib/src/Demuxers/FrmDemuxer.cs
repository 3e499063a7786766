/*
 * Registers a demuxer entry by passing a fixed key, a description and an extension list to the
 * base class, together with a shared option set.
 */
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.Demuxers
{
    [System.Serializable]
    public sealed class FrmDemuxer : DemuxerBase
    {
        private const string ConstKey = "frm";
        private const string ConstDescription = "Megalux Frame";

        /// <summary>
        /// Left empty, so no file extension is listed for this format.
        /// </summary>
        private static readonly string[] ConstExtensions = { };

        public FrmDemuxer() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}
