using System;
using System.Linq;
using Emby.Ffmpeg.Lib;
using Emby.Ffmpeg.Lib.Factories;
using Emby.Ffmpeg.Model.Features.Muxers;

namespace Emby.Ffmpeg.Model.FeatureSelection.DefaultSelectors
{
    /// <summary>
    /// Picks the demuxer of this library for a format name (e.g. "matroska") or, failing that, for
    /// a file extension (e.g. "mkv"); null when none fits.
    /// </summary>
    public class DefaultDemuxerSelector
    {
        public DemuxerBase SelectDemuxer(string formatName, string extension)
        {
            if (!string.IsNullOrEmpty(formatName) && FeatureFactory.CreateDemuxer(formatName) is { } byName)
            {
                return byName;
            }

            if (string.IsNullOrEmpty(extension))
            {
                return null;
            }

            extension = extension.TrimStart('.');
            return Enum.GetValues<RegisteredDemuxers>()
                .Where(e => e.GetFeatureImplementationType() is not null)
                .Select(FeatureFactory.CreateDemuxer)
                .FirstOrDefault(d => d.Extensions.Contains(extension, StringComparer.OrdinalIgnoreCase));
        }
    }
}
