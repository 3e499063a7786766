using System;
using System.Linq;
using Emby.Ffmpeg.Lib;
using Emby.Ffmpeg.Lib.Factories;
using Emby.Ffmpeg.Model.Features.Muxers;

namespace Emby.Ffmpeg.Model.FeatureSelection.DefaultSelectors
{
    /// <summary>
    /// Picks the muxer of this library for a format name (e.g. "webvtt") or, failing that, for a
    /// file extension (e.g. "vtt"); null when none fits.
    /// </summary>
    public class DefaultMuxerSelector
    {
        public MuxerBase SelectMuxer(string formatName, string extension)
        {
            if (!string.IsNullOrEmpty(formatName) && FeatureFactory.CreateMuxer(formatName) is { } byName)
            {
                return byName;
            }

            if (string.IsNullOrEmpty(extension))
            {
                return null;
            }

            extension = extension.TrimStart('.');
            return Enum.GetValues<RegisteredMuxers>()
                .Where(e => e.GetFeatureImplementationType() is not null)
                .Select(FeatureFactory.CreateMuxer)
                .FirstOrDefault(m => m.Extensions.Contains(extension, StringComparer.OrdinalIgnoreCase));
        }
    }
}
