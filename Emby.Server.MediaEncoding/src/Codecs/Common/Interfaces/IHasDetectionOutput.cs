using Emby.Media.Model.DiagnosticsModel;

namespace Emby.Server.MediaEncoding.Codecs.Common.Interfaces
{
    /// <summary>
    /// A codec provider that keeps the output of its device detection for the diagnostics.
    /// </summary>
    public interface IHasDetectionOutput
    {
        CodecDetectionOutput DetectionOutput { get; }
    }
}
