using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using MediaBrowser.Controller.MediaEncoding;

namespace Emby.Server.MediaEncoding.Unified.Ffmpeg;

/// <summary>
/// OS specific ffmpeg default values.
/// </summary>
/// <param name="encoderPath">Path to ffmpeg.</param>
/// <param name="probePath">Path to ffprobe.</param>
/// <param name="detectPath">Path to ffdetect.</param>
/// <param name="variables">Environment variables.</param>
public sealed class FfmpegConfigurationDefaults(string encoderPath, string probePath, string detectPath, EnvironmentVariableSetting[] variables = null) : IFfmpegConfiguration
{
    /// <inheritdoc/>
    public string EncoderPath { get; } = encoderPath;

    /// <inheritdoc/>
    public string ProbePath { get; } = probePath;

    /// <inheritdoc/>
    public string DetectPath { get; } = detectPath;

    /// <inheritdoc/>
    public bool ShowD3D9CodecVariants { get; set; }

    /// <inheritdoc/>
    [Browsable(false)]
    [XmlIgnore]
    public EnvironmentVariableSetting[] EnvironmentVariables { get; } = variables ?? [];

    /// <summary>
    /// Attach variables to the ffmpeg process.
    /// </summary>
    /// <param name="startInfo">The process object.</param>
    [Obsolete]
    public void ApplyVariables(ProcessStartInfo startInfo)
    {
        // Applies only these defaults, with no user overrides. A null constructor argument becomes
        // an empty array, so this loop never sees null.
        foreach (var variable in EnvironmentVariables)
        {
            startInfo.Environment[variable.VariableName] = variable.Value;
        }
    }
}
