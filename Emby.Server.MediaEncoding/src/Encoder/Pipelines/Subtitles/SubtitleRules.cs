using System.Linq;
using Emby.Media.Common.Extensions;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Streams;

namespace Emby.Server.MediaEncoding.Encoder.Pipelines.Subtitles
{
    /// <summary>
    /// The arrays are static and shared by every caller of these rules.
    /// </summary>
    public static class SubtitleRules
    {
        /// <summary>Subtitles not allowed to convert from these (convert: from -> to)</summary>
        public static SubtitleMediaTypes[] CantConvertFrom =
        [
            SubtitleMediaTypes.subviewer,
            SubtitleMediaTypes.eia_608,
            SubtitleMediaTypes.xsub,
            SubtitleMediaTypes.arib_caption,
            SubtitleMediaTypes.ssa,
            SubtitleMediaTypes.dvb_teletext,
            SubtitleMediaTypes.ttml,
            SubtitleMediaTypes.microdvd,
            SubtitleMediaTypes.sami,
            SubtitleMediaTypes.webvtt
        ];

        /// <summary>Subtitles not allowed to convert to these (convert: from -> to)</summary>
        public static SubtitleMediaTypes[] CantConvertTo =
        [
            SubtitleMediaTypes.subviewer,
            SubtitleMediaTypes.eia_608,
        ];

        /// <summary>
        /// Checks if the TO subtitle type is compatible with the FROM subtitle type.
        /// </summary>
        /// <param name="subtitleStream">The from subtitle type.</param>
        /// <param name="toCodec">The TO subtitle type.</param>
        /// <returns>True if it is supported, false otherwise.</returns>
        public static bool SupportsSubtitleConversionTo(this SubtitleStream subtitleStream, SubtitleMediaTypes? toCodec)
        {
            // both types must be textual subtitles if converting, it passes through bitmap subtitles.
            if (!toCodec.HasValue || !subtitleStream.IsTextSubtitleStream() || !IsTextFormat(toCodec))
            {
                // Both the source stream and the target are tested for being text. A graphic source,
                // a graphic target or a missing target always returns false.
                return false;
            }

            // can we convert back to this type?
            if (CantConvertTo.Contains(toCodec.Value))
            {
                return false;
            }

            // can we convert to this type from the FROM subtitle format?.
            SubtitleMediaTypes fromSubtitleFormat = subtitleStream.SubtitleCodec;

            // A format listed in both arrays, such as SubViewer or EIA608, can be neither source
            // nor target.
            if (CantConvertFrom.Contains(fromSubtitleFormat))
            {
                return false;
            }

            // True only when the source is text, a target is given, and neither list blocks the
            // pair.
            return true;
        }

        /// <summary>
        /// Is the subtitle a text-based subtitle.
        /// </summary>
        /// <param name="subtitleStream">The subtitle stream,</param>
        /// <returns>Returns true if it's textual, false is it's graphic.</returns>
        public static bool IsTextSubtitleStream(this SubtitleStream subtitleStream)
        {
            return IsTextFormat(subtitleStream.SubtitleCodec);
        }

        /// <summary>
        /// Is the subtitle a text-based subtitle.
        /// </summary>
        /// <param name="subtitleCodec">The subtitle codec.</param>
        /// <returns>Returns true if it's textual or unknown, false if it's graphic.</returns>
        public static bool IsTextFormat(this SubtitleMediaTypes? subtitleCodec)
        {
            // null codec counts as text.
            if (!subtitleCodec.HasValue)
            {
                return true;
            }

            // Graphic formats return false. Every other format counts as text.
            return subtitleCodec.Value.GetIsGraphic() == false;
        }
    }
}
