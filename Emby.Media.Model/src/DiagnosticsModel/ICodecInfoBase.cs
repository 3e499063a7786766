/*
 * Declares the read-only facts a diagnostics report gives for one codec: its id, name and
 * description, whether it runs on hardware, its secondary framework and that framework's codec,
 * instance and bit rate limits, and whether it is on by default with which priority.
 */
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;

namespace Emby.Media.Model.DiagnosticsModel
{
    /// <summary>
    /// What a diagnostics report shows of a codec.
    /// </summary>
    public interface ICodecInfoBase
    {
        string Id { get; }

        string Name { get; }

        string Description { get; }

        bool IsHardwareCodec { get; }

        SecondaryFrameworks SecondaryFramework { get; }

        string SecondaryFrameworkCodec { get; }

        int? MaxInstanceCount { get; }

        BitRate? MaxBitRate { get; }

        bool IsEnabledByDefault { get; }

        int DefaultPriority { get; }
    }
}
