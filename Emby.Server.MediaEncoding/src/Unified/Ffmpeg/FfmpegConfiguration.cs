using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using Emby.Web.GenericEdit;
using Emby.Web.GenericEdit.Elements;
using Emby.Web.GenericEdit.Factory;
using MediaBrowser.Controller.MediaEncoding;
using MediaBrowser.Model.Attributes;

namespace Emby.Server.MediaEncoding.Unified.Ffmpeg;

/// <summary>
/// UI Container for all Ffmpeg configuration.
/// </summary>
public sealed class FfmpegConfiguration : EditableOptionsBase, IFfmpegConfiguration
{
    /// <summary>
    /// Gets or sets the caption for ffmpeg settings.
    /// </summary>
    public CaptionItem Caption1 { get; set; } = new("FFMPEG");

    /// <summary>
    /// Gets or sets the caption for ffprobe settings.
    /// </summary>
    public CaptionItem Caption2 { get; set; } = new("FFPROBE");

    /// <summary>
    /// Gets or sets the caption for ffdetect settings.
    /// </summary>
    public CaptionItem Caption3 { get; set; } = new("FFDETECT");

    /// <summary>
    /// Gets or sets the status message about non-standard ffmpeg default values.
    /// </summary>
    public StatusItem Warning { get; set; }

    /// <summary>
    /// Starts as a placeholder holding null paths and no variables, and is replaced by SetDefaults.
    /// The path getters and Original* properties read it without a null check, so it must never be
    /// set to null.
    /// </summary>
    private FfmpegConfigurationDefaults currentDefaults;

    /// <summary>
    /// Gets or sets a value indicating whether ffmpeg uses the default system path or a custom path.
    /// </summary>
    [DisplayName("Use custom ffmpeg path")]
    public bool UseCustomEncoderPath { get; set; }

    /// <summary>
    /// Gets or sets the custom path for ffmpeg if it's not in the PATH.
    /// </summary>
    [DisplayName("Custom ffmpeg path")]
    [VisibleCondition(nameof(UseCustomEncoderPath), SimpleCondition.IsTrue)]
    [EditFilePicker]
    public string CustomEncoderPath { get; set; }

    /// <summary>
    /// Gets the system default path for ffmpeg (not settable).
    /// </summary>
    [DisplayName("ffmpeg path")]
    [VisibleCondition(nameof(UseCustomEncoderPath), SimpleCondition.IsFalse)]
    [ReadOnly(true)]
    [XmlIgnore] // "Original_": The xml deserializer crashes on this property probably because it's lacking a set;
    public string OriginalEncoderPath { get => currentDefaults.EncoderPath; set => _ = value; }

    /// <summary>
    /// Gets or sets a value indicating whether ffprobe uses the default system path or a custom path.
    /// </summary>
    [DisplayName("Use custom ffprobe path")]
    public bool UseCustomProbePath { get; set; }

    /// <summary>
    /// Gets or sets the custom path for ffprobe if it's not in the PATH.
    /// </summary>
    [DisplayName("Custom ffprobe path")]
    [VisibleCondition(nameof(UseCustomProbePath), SimpleCondition.IsTrue)]
    [EditFilePicker]
    public string CustomProbePath { get; set; }

    /// <summary>
    /// Gets the system default path for ffprobe (not settable).
    /// </summary>
    [DisplayName("ffprobe path")]
    [VisibleCondition(nameof(UseCustomProbePath), SimpleCondition.IsFalse)]
    [ReadOnly(true)]
    [XmlIgnore] // "Original_": The xml deserializer crashes on this property probably because it's lacking a set;
    public string OriginalProbePath { get => currentDefaults.ProbePath; set => _ = value; }

    /// <summary>
    /// Gets or sets a value indicating whether ffdetect uses the default system path or a custom path.
    /// </summary>
    [DisplayName("Use custom ffdetect path")]
    public bool UseCustomDetectPath { get; set; }

    /// <summary>
    /// Gets or sets the custom path for ffdetect if it's not in the PATH.
    /// </summary>
    [DisplayName("Custom ffdetect path")]
    [VisibleCondition(nameof(UseCustomDetectPath), SimpleCondition.IsTrue)]
    [EditFilePicker]
    public string CustomDetectPath { get; set; }

    /// <summary>
    /// Gets the system default path for ffdetect (not settable).
    /// </summary>
    [DisplayName("ffdetect path")]
    [VisibleCondition(nameof(UseCustomDetectPath), SimpleCondition.IsFalse)]
    [ReadOnly(true)]
    [XmlIgnore] // "Original_": The xml deserializer crashes on this property probably because it's lacking a set;
    public string OriginalDetectPath { get => currentDefaults.DetectPath; set => _ = value; }

    /// <summary>
    /// Gets the list of environment variables to set for the Ffmpeg process.
    /// </summary>
    [XmlIgnore]
    [Browsable(false)]
    public EnvironmentVariableSetting[] EnvironmentVariables
    {
        // A new list is built on every read, so toggling a Linux override takes effect at the next
        // process start without any cache to refresh.
        get
        {
            // Defaults are added first and user overrides after them. ApplyVariables assigns in
            // list order, so a later entry with the same name wins. For example, a default
            // LD_LIBRARY_PATH of /a with an override of /b gives the process /b.
            var vars = new List<EnvironmentVariableSetting>();

            // Merge with (possible platform specific) defaults
            if (currentDefaults?.EnvironmentVariables is not null)
            {
                // The null check on the line above already guarantees the collection is non-null
                // here.
                vars.AddRange(currentDefaults?.EnvironmentVariables);
            }
            // Override with user config
            vars.AddRange(LinuxVariables.GetVariableOverrides());
            // Returns a fresh array each time, so callers that change it do not affect the
            // configuration.
            return [..vars];
        }
    }

    /// <summary>
    /// Gets or sets the linux environment variable modification UI container.
    /// </summary>
    [DisplayName("Linux Environment Variables")]
    [VisibleCondition(nameof(IsLinux), SimpleCondition.IsTrue)]
    public FfmpegLinuxVariables LinuxVariables { get; set; }

    /// <summary>
    /// Gets or sets the codecs caption.
    /// </summary>
    [VisibleCondition(nameof(IsWindows), SimpleCondition.IsTrue)]
    public CaptionItem CodecsCaption { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the codec_variant backwards compatibility codecs should be shown.
    /// </summary>
    [DisplayName("Show D3D9 Codec Variants")]
    [Description("Some codec variants are not shown by default. If you have an old CPU or GPU which doesn't support D3D11, you could try to activate this to show those older codec versions.")]
    [VisibleCondition(nameof(IsWindows), SimpleCondition.IsTrue)]
    public bool ShowD3D9CodecVariants { get; set; }

    /// <summary>
    /// Gets a value indicating whether the current OS is Linux.
    /// </summary>
    [XmlIgnore]
    [Browsable(false)]
    public bool IsLinux { get; set; }

    /// <summary>
    /// Gets a value indicating whether the current OS is Windows.
    /// </summary>
    [XmlIgnore]
    [Browsable(false)]
    public bool IsWindows { get; set; }

    /// <summary>
    /// Gets the runtime value of the ffmpeg path.
    /// </summary>
    [XmlIgnore]
    [Browsable(false)]
    public string EncoderPath => UseCustomEncoderPath ? CustomEncoderPath : currentDefaults.EncoderPath;

    /// <summary>
    /// Gets the runtime value of the ffprobe path.
    /// </summary>
    [XmlIgnore]
    [Browsable(false)]
    public string ProbePath => UseCustomProbePath ? CustomProbePath : currentDefaults.ProbePath;

    /// <summary>
    /// Gets the runtime value of the ffdetect path.
    /// </summary>
    [XmlIgnore]
    [Browsable(false)]
    public string DetectPath => UseCustomDetectPath ? CustomDetectPath : currentDefaults.DetectPath;

    /// <summary>
    /// Attach variables to the ffmpeg process.
    /// </summary>
    /// <param name="startInfo">The process object.</param>
    public void ApplyVariables(ProcessStartInfo startInfo)
    {
        // Each access rebuilds the merged list. Duplicate names are resolved by the last
        // assignment, which is the user override.
        foreach (var variable in EnvironmentVariables)
        {
            // The indexer overwrites any value the child process would otherwise inherit from the
            // server environment.
            startInfo.Environment[variable.VariableName] = variable.Value;
        }
    }

    /// <summary>
    /// Applies OS specific default values.
    /// </summary>
    /// <param name="configurationDefaults">User specified default values.</param>
    /// <param name="isLinux"><see langword="true"/> if host runs on linux.</param>
    /// <param name="isWindows"><see langword="true"/> if host runs on windows.</param>
    public void SetDefaults(FfmpegConfigurationDefaults configurationDefaults, bool isLinux, bool isWindows)
    {
        // This must run before EncoderPath, ProbePath or DetectPath is read when a Use* flag is
        // off, because those getters fall back to these defaults.
        currentDefaults = configurationDefaults;
        IsLinux = isLinux;
        IsWindows = isWindows;
    }

    /// <summary>
    /// Gets the defaults.
    /// </summary>
    public FfmpegConfigurationDefaults GetDefaults()
    {
        return currentDefaults;
    }

    /// <inheritdoc />
    public override string EditorTitle => "FFmpeg Options";

    /// <inheritdoc />
    protected override EditorBuildOptions GetEditorBuildOptions()
    {
        var options = base.GetEditorBuildOptions();
        // Without this, the read-only Original* paths would not appear in the editor when custom
        // paths are disabled.
        options.IncludeReadOnly = true;
        return options;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="FfmpegConfiguration"/> class.
    /// </summary>
    public FfmpegConfiguration()
    {
        // This warning is always shown, whatever the settings.
        Warning = new StatusItem("Important Note", "These are temporary settings for development. Using alternate ffmpeg versions is not supported and will always FAIL!", ItemStatus.Error);
        CodecsCaption = new CaptionItem("Codec Visibility");
        // The field is always null at this point, so this always assigns. Path getters then return
        // null instead of throwing before SetDefaults runs.
        currentDefaults ??= new FfmpegConfigurationDefaults(null, null, null);
        // Its constructor captures the server process's current Linux variables as the displayed
        // defaults.
        LinuxVariables = new FfmpegLinuxVariables();
    }
}
