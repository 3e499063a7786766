/*
 * Holds the tone-mapping settings shown in the generic editor. These are two enable switches, one
 * for software and one for hardware, plus a software option group and a hardware group split by
 * vendor. A ToneMapOptionsVisibility object is pushed down through SetVisibility. The
 * VisibleCondition strings read it so that only switches and groups the machine supports are
 * shown. It is excluded from XML and hidden from editing, so after each load it has to be set
 * again. The editor title comes from a resource string unless SetTitle replaces it.
 */
namespace Emby.Server.MediaEncoding.Configuration.ToneMapping
{
    using System.ComponentModel;
    using System.Xml.Serialization;

    using Emby.Resources;
    using Emby.Server.MediaEncoding.Configuration.ToneMapping.Nvidia;
    using Emby.Server.MediaEncoding.Configuration.ToneMapping.QuickSync;
    using Emby.Server.MediaEncoding.Configuration.ToneMapping.Software;
    using Emby.Server.MediaEncoding.Configuration.ToneMapping.Vaapi;
    using Emby.Web.GenericEdit;

    using MediaBrowser.Model.Attributes;
    using MediaBrowser.Model.LocalizationAttributes;

    /// <summary>
    /// The tone map options.
    /// </summary>
    public sealed class ToneMapOptions : EditableOptionsBase
    {
        /// <summary>
        /// Backs EditorTitle. It starts as the localized resource text and changes only through
        /// SetTitle.
        /// </summary>
        private string title = Resources.ToneMapOptions_title_Tone_Mapping;

        /// <summary>
        /// Initializes a new instance of the <see cref="ToneMapOptions"/> class.
        /// </summary>
        public ToneMapOptions()
        {
            // Both nested groups are created here so that SetVisibility can forward to them on a
            // freshly built instance.
            this.EnableHardwareToneMapping = false;
            this.EnableSoftwareToneMapping = false;
            this.SoftwareToneMapOptions = new SoftwareToneMapOptions();
            this.HardwareToneMapOptions = new HardwareToneMapGroup();
        }

        /// <summary>
        /// Excluded from XML and from the editor. Condition paths such as
        /// "OptionsVisibility.IsSoftwareToneMappingAvailable" are resolved against this property.
        /// </summary>
        [Browsable(false)]
        [XmlIgnore]
        public ToneMapOptionsVisibility OptionsVisibility { get; private set; }

        /// <summary>
        /// Stores the visibility object and hands the same object to the software group and the
        /// hardware group. The hardware group passes it on to its VAAPI, QuickSync and Nvidia
        /// groups, so one call updates the whole tree.
        /// </summary>
        public void SetVisibility(ToneMapOptionsVisibility optionsVisibility)
        {
            this.OptionsVisibility = optionsVisibility;
            this.SoftwareToneMapOptions.SetVisibility(optionsVisibility);
            this.HardwareToneMapOptions.SetVisibility(optionsVisibility);
        }

        [XmlIgnore]
        public override string EditorTitle => title;

        [XmlIgnore]
        public override bool FeatureRequiresPremiere => true;

        [XmlIgnore]
        public override string EditorDescription => Resources.ToneMapOptions_EditorDescription_;

        /// <summary>
        /// Gets or sets a value indicating whether software tone-mapping should be used for HDR video processing.
        /// </summary>
        [DisplayNameL(nameof(Resources.ToneMapOptions_EnableSoftwareToneMapping_Enable_Software_Tone_Mapping), typeof(Resources))]
        [DescriptionL(nameof(Resources.ToneMapOptions_EnableSoftwareToneMapping_Tone_mapping_will_be_performed_in_software_), typeof(Resources))]
        [VisibleCondition("OptionsVisibility.IsSoftwareToneMappingAvailable")]
        public bool EnableSoftwareToneMapping { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether hardware tone-mapping should be used for HDR video processing.
        /// </summary>
        [DisplayNameL(nameof(Resources.ToneMapOptions_EnableHardwareToneMapping_Enable_Hardware_Accelerated_Tone_Mapping), typeof(Resources))]
        [DescriptionL(nameof(Resources.ToneMapOptions_EnableHardwareToneMapping_Tone_mapping_will_be_performed_with_hardware_acceleration_), typeof(Resources))]
        [VisibleCondition("OptionsVisibility.IsAnyHardwareToneMappingAvailable")]
        public bool EnableHardwareToneMapping { get; set; }

        /// <summary>
        /// Shown only while EnableSoftwareToneMapping is true.
        /// </summary>
        [DisplayNameL(nameof(Resources.ToneMapOptions_SoftwareToneMapOptions_Software_Tone_Mapping), typeof(Resources))]
        [VisibleCondition("EnableSoftwareToneMapping")]
        public SoftwareToneMapOptions SoftwareToneMapOptions { get; set; }

        /// <summary>
        /// Shown only while EnableHardwareToneMapping is true. Inside it, each vendor group also
        /// has its own visibility condition.
        /// </summary>
        [DisplayNameL(nameof(Resources.ToneMapOptions_HardwareToneMapOptions_Hardware_Tone_Mapping), typeof(Resources))]
        [DescriptionL(nameof(Resources.ToneMapOptions_HardwareToneMapOptions_Please_note_that_differences_), typeof(Resources))]
        [VisibleCondition("EnableHardwareToneMapping")]
        public HardwareToneMapGroup HardwareToneMapOptions { get; set; }

        /// <summary>
        /// Overrides the resource title that EditorTitle returns.
        /// </summary>
        public void SetTitle(string newTitle)
        {
            this.title = newTitle;
        }

        /// <summary>
        /// Groups the hardware options per vendor. Each vendor group appears only when its matching
        /// Show flag on the visibility object is true.
        /// </summary>
        public sealed class HardwareToneMapGroup : EditableOptionsBase
        {
            public HardwareToneMapGroup()
            {
                this.NvidiaToneMapOptions = new NvidiaToneMapOptions();
                this.QuickSyncToneMapOptions = new QuickSyncToneMapOptions();
                this.VaapiToneMapOptions = new VaapiToneMapOptions();
            }

            [Browsable(false)]
            [XmlIgnore]
            public ToneMapOptionsVisibility OptionsVisibility { get; private set; }

            public void SetVisibility(ToneMapOptionsVisibility optionsVisibility)
            {
                this.OptionsVisibility = optionsVisibility;
                this.VaapiToneMapOptions.SetVisibility(optionsVisibility);
                this.QuickSyncToneMapOptions.SetVisibility(optionsVisibility);
                this.NvidiaToneMapOptions.SetVisibility(optionsVisibility);
            }

            [DisplayName("Nvidia CUDA")]
            [VisibleCondition("OptionsVisibility.ShowNvidiaOptions")]
            public NvidiaToneMapOptions NvidiaToneMapOptions { get; set; }

            [DisplayName("Intel QuickSync")]
            [VisibleCondition("OptionsVisibility.ShowQuickSyncOptions")]
            public QuickSyncToneMapOptions QuickSyncToneMapOptions { get; set; }

            [DisplayName("VAAPI")]
            [VisibleCondition("OptionsVisibility.ShowVaapiOptions")]
            public VaapiToneMapOptions VaapiToneMapOptions { get; set; }

            /// <summary>
            /// EditorTitle and EditorDescription are get-only and never assigned here, so both stay
            /// null.
            /// </summary>
            [XmlIgnore]
            public override string EditorTitle { get; }

            [XmlIgnore]
            public override string EditorDescription { get; }
        }
    }
}
