using System.ComponentModel;
using System.Xml.Serialization;
using Emby.Web.GenericEdit;
using Emby.Web.GenericEdit.Elements;
using Emby.Web.GenericEdit.Factory;
using MediaBrowser.Controller.MediaEncoding;
using MediaBrowser.Model.Attributes;

namespace Emby.Server.MediaEncoding.Unified.Ffmpeg;

/// <summary>
/// UI model for Linux Environment variables.
/// </summary>
public sealed class FfmpegLinuxVariables : EditableOptionsBase
{
    /// <summary>
    /// Gets or sets the caption for LD_LIBRARY_PATH variable.
    /// </summary>
    public CaptionItem Caption1 { get; set; } = new("LD_LIBRARY_PATH");

    /// <summary>
    /// Gets or sets the caption for LIBVA_DRIVERS_PATH variable.
    /// </summary>
    public CaptionItem Caption2 { get; set; } = new("LIBVA_DRIVERS_PATH");

    /// <summary>
    /// Gets or sets the caption for LIBVA_DRIVER_NAME variable.
    /// </summary>
    public CaptionItem Caption3 { get; set; } = new("LIBVA_DRIVER_NAME");

    /// <summary>
    /// Gets or sets the caption for OCL_ICD_VENDORS variable.
    /// </summary>
    public CaptionItem Caption4 { get; set; } = new("OCL_ICD_VENDORS");

    /// <summary>
    /// Gets or sets a value indicating whether use custom LD_LIBRARY_PATH.
    /// </summary>
    [DisplayName("Use custom LD_LIBRARY_PATH")]
    public bool UseCustomLdLibraryPath { get; set; }

    /// <summary>
    /// Gets or sets the value used for LD_LIBRARY_PATH environment variable.
    /// </summary>
    [DisplayName("Custom Value")]
    [VisibleCondition(nameof(UseCustomLdLibraryPath), SimpleCondition.IsTrue)]
    [EditFolderPicker]
    public string CustomLdLibraryPath { get; set; }

    /// <summary>
    /// Shows the LD_LIBRARY_PATH value captured from the server process at construction. It is
    /// read-only and not serialized, and it is null when the variable was unset.
    /// </summary>
    [DisplayName("Default Value")]
    [VisibleCondition(nameof(UseCustomLdLibraryPath), SimpleCondition.IsFalse)]
    [ReadOnly(true)]
    [XmlIgnore] // "Original_": The xml deserializer crashes on this property probably because it's lacking a set;
    public string OriginalLdLibraryPath { get => ldLibraryPath; set => _ = value; }

    /// <summary>
    /// Gets or sets a value indicating whether use custom LIBVA_DRIVERS_PATH.
    /// </summary>
    [DisplayName("Use custom LIBVA_DRIVERS_PATH")]
    public bool UseCustomLibVaDriversPath { get; set; }

    /// <summary>
    /// Gets or sets the value used for LIBVA_DRIVERS_PATH environment variable.
    /// </summary>
    [DisplayName("Custom Value")]
    [VisibleCondition(nameof(UseCustomLibVaDriversPath), SimpleCondition.IsTrue)]
    [EditFolderPicker]
    public string CustomLibVaDriversPath { get; set; }

    /// <summary>
    /// Gets the default value for LIBVA_DRIVERS_PATH environment variable.
    /// </summary>
    [DisplayName("Default Value")]
    [VisibleCondition(nameof(UseCustomLibVaDriversPath), SimpleCondition.IsFalse)]
    [ReadOnly(true)]
    [XmlIgnore] // "Original_": The xml deserializer crashes on this property probably because it's lacking a set;
    public string OriginalLibVaDriversPath { get => libVaDriversPath; set => _ = value; }

    /// <summary>
    /// Gets or sets a value indicating whether use custom LIBVA_DRIVER_NAME.
    /// </summary>
    [DisplayName("Use custom LIBVA_DRIVER_NAME")]
    public bool UseCustomLibVaDriverName { get; set; }

    /// <summary>
    /// Gets or sets the value used for LIBVA_DRIVER_NAME environment variable.
    /// </summary>
    [DisplayName("Custom Value")]
    [VisibleCondition(nameof(UseCustomLibVaDriverName), SimpleCondition.IsTrue)]
    public LibVaDriverNames CustomLibVaDriverName { get; set; }

    /// <summary>
    /// Gets the default value for LIBVA_DRIVER_NAME environment variable.
    /// </summary>
    [DisplayName("Default Value")]
    [VisibleCondition(nameof(UseCustomLibVaDriverName), SimpleCondition.IsFalse)]
    [ReadOnly(true)]
    [XmlIgnore] // "Original_": The xml deserializer crashes on this property probably because it's lacking a set;
    public string OriginalLibVaDriverName { get => libVaDriverName; set => _ = value; }

    /// <summary>
    /// Gets or sets a value indicating whether use custom OCL_ICD_VENDORS.
    /// </summary>
    [DisplayName("Use custom OCL_ICD_VENDORS")]
    public bool UseCustomOclIcdVendors { get; set; }

    /// <summary>
    /// Gets or sets the value used for OCL_ICD_VENDORS environment variable.
    /// </summary>
    [DisplayName("Custom Value")]
    [VisibleCondition(nameof(UseCustomOclIcdVendors), SimpleCondition.IsTrue)]
    public string CustomOclIcdVendors { get; set; }

    /// <summary>
    /// Gets the default value for OCL_ICD_VENDORS environment variable.
    /// </summary>
    [DisplayName("Default Value")]
    [VisibleCondition(nameof(UseCustomOclIcdVendors), SimpleCondition.IsFalse)]
    [ReadOnly(true)]
    [XmlIgnore] // "Original_": The xml deserializer crashes on this property probably because it's lacking a set;
    public string OriginalOclIcdVendors { get => oclIcdVendors; set => _ = value; }

    /// <summary>
    /// Gets the captured environment variables.
    /// </summary>
    /// <returns>List of captured environment variables.</returns>
    public List<EnvironmentVariableSetting> GetVariableOverrides()
    {
        // Each variable is added at most once, in a fixed order, so the overrides never contain
        // duplicates. The list is empty when no toggle is on.
        List<EnvironmentVariableSetting> variables = [];

        // Only the toggle is checked here. The custom value is passed through exactly as it is
        // stored.
        if (UseCustomLdLibraryPath)
        {
            variables.Add(new EnvironmentVariableSetting(LD_LIBRARY_PATH, CustomLdLibraryPath));
        }

        if (UseCustomLibVaDriversPath)
        {
            variables.Add(new EnvironmentVariableSetting(LIBVA_DRIVERS_PATH, CustomLibVaDriversPath));
        }

        if (UseCustomLibVaDriverName)
        {
            // ToString yields the enum member name, so radeonsi becomes "radeonsi". The
            // Description text is used only in the UI, and renaming a member changes the value the
            // process receives.
            variables.Add(new EnvironmentVariableSetting(LIBVA_DRIVER_NAME, CustomLibVaDriverName.ToString()));
        }

        if (UseCustomOclIcdVendors)
        {
            variables.Add(new EnvironmentVariableSetting(OCL_ICD_VENDORS, CustomOclIcdVendors));
        }

        return variables;
    }

    /// <inheritdoc />
    public override string EditorTitle => "Linux Variables";

    /// <inheritdoc />
    protected override EditorBuildOptions GetEditorBuildOptions()
    {
        var options = base.GetEditorBuildOptions();
        // This is needed so the read-only Original* defaults appear when a toggle is off.
        options.IncludeReadOnly = true;
        return options;
    }

    /// <summary>
    /// Linux <b>LIBVA_DRIVER_NAME</b> hardcoded options.
    /// </summary>
    public enum LibVaDriverNames
    {
        /// <summary>
        /// Use iHD - Intel Media Driver.
        /// </summary>
        [Description("iHD - Intel Media Driver")]
        iHD,

        /// <summary>
        /// Use i965 - Intel VA Driver.
        /// </summary>
        [Description("i965 - Intel VA Driver")]
        i965,

        /// <summary>
        /// Use radeonsi - AMD AMDGPU Driver.
        /// </summary>
        [Description("radeonsi - AMD AMDGPU Driver")]
        radeonsi,

        /// <summary>
        /// Use fglrx - AMD Catalyst Driver.
        /// </summary>
        [Description("fglrx - AMD Catalyst Driver")]
        fglrx
    }

    /// <summary>
    /// Linux <b>LD_LIBRARY_PATH</b> environment variable name.
    /// </summary>
    public const string LD_LIBRARY_PATH = "LD_LIBRARY_PATH";

    /// <summary>
    /// Linux <b>LIBVA_DRIVERS_PATH</b> environment variable name.
    /// </summary>
    public const string LIBVA_DRIVERS_PATH = "LIBVA_DRIVERS_PATH";

    /// <summary>
    /// Linux <b>LIBVA_DRIVER_NAME</b> environment variable name.
    /// </summary>
    public const string LIBVA_DRIVER_NAME = "LIBVA_DRIVER_NAME";

    /// <summary>
    /// Linux <b>OCL_ICD_VENDORS</b> environment variable name.
    /// </summary>
    public const string OCL_ICD_VENDORS = "OCL_ICD_VENDORS";

    #region readonly vars
    /// <summary>
    /// These are snapshotted once per instance. Later changes to the server environment are not
    /// reflected until a new instance is created.
    /// </summary>
    private readonly string ldLibraryPath;
    private readonly string libVaDriversPath;
    private readonly string libVaDriverName;
    private readonly string oclIcdVendors;
    #endregion readonly vars

    /// <summary>
    /// Initializes a new instance of the <see cref="FfmpegLinuxVariables"/> class.
    /// </summary>
    public FfmpegLinuxVariables()
    {
        // GetEnvironmentVariable returns null for unset variables, which the UI then shows as an
        // empty default.
        ldLibraryPath = Environment.GetEnvironmentVariable(LD_LIBRARY_PATH);
        libVaDriversPath = Environment.GetEnvironmentVariable(LIBVA_DRIVERS_PATH);
        libVaDriverName = Environment.GetEnvironmentVariable(LIBVA_DRIVER_NAME);
        oclIcdVendors = Environment.GetEnvironmentVariable(OCL_ICD_VENDORS);
    }
}
