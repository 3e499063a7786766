/*
 * Describes diagnostic switches for transcoding that are edited through the generic editor. The
 * DisplayName and Description attributes supply the labels, and MinValue and MaxValue declare the
 * allowed numeric ranges. The switches are split between top-level properties and four nested
 * groups. Each group is created by its owner's constructor, so a fresh instance has no null
 * groups. All flags start off except three: hardware subtitle overlay and subtitle filtering start
 * disabled through their Disable flags, and throttle logging starts on.
 */
namespace Emby.Server.MediaEncoding.Configuration
{
    using System.ComponentModel;

    using Emby.Server.MediaEncoding.Unified.Ffmpeg.Model;
    using Emby.Web.GenericEdit;

    using MediaBrowser.Model.Attributes;

    public sealed class EncodingDiagnosticOptions : EditableOptionsBase
    {
        /// <summary>
        /// Sets the log level to Info and creates every nested group; the two top-level bool
        /// switches keep their default of false.
        /// </summary>
        public EncodingDiagnosticOptions()
        {
            TranscodingLogLevel = FfmpegLogLevel.Info;
            TranscodingOptions = new TranscodingDiagnosticOptions();
            CommandLineOptions = new TranscodingCommandLineOptions();
            ThrottleOptions = new ThrottleDiagnosticOptions();
            OutputOptions = new OutputDiagnosticOptions();
        }

        public override string EditorTitle => "Encoding Diagnostic Options";

        public override string EditorDescription => "Those options are intended to help investigating problems and should only be set when requested by Emby staff.\n" +
                                                    "None of those are intended to fix a problem for regular Emby operation.\n" +
                                                    "Settings made here will not be saved. They won't survive a server restart and might be automatically reset after some time.";

        [DisplayName("Transcoding Log Level")]
        [Description("Increase logging output details. \nCaution: Changing this value can cause degraded performance!")]
        public FfmpegLogLevel TranscodingLogLevel
        {
            get;
            set;
        }

        [DisplayName("Disable Temp Segments")]
        [Description("Do not write segments as temporary files")]
        public bool DisableTempSegmentWriting
        {
            get;
            set;
        }

        [DisplayName("Skip Environment Variable Setting")]
        [Description("Do not apply environment variables when running ffmpeg")]
        public bool SkipApplyEnvironmentVariables
        {
            get;
            set;
        }

        /// <summary>
        /// Per-session behaviour switches. All of them start false except the two set in the nested
        /// constructor.
        /// </summary>
        [DisplayName("Transcoding Options")]
        public TranscodingDiagnosticOptions TranscodingOptions
        {
            get;
            set;
        }

        /// <summary>
        /// A search and replace pair. Both strings start null because the nested class has no
        /// constructor defaults.
        /// </summary>
        [DisplayName("Parameter Adjustment")]
        [Description("Allows to perform a find/replace on transcoding parameters right before execution")]
        public TranscodingCommandLineOptions CommandLineOptions
        {
            get;
            set;
        }

        [DisplayName("Throttle Options")]
        public ThrottleDiagnosticOptions ThrottleOptions
        {
            get;
            set;
        }

        [DisplayName("Diagnostic Data Generation")]
        [Description("Those options will cause input and/or output files to be analyzed after each transcoding session. \nCaution: This will cause CPU load at the end of each playback session.")]
        public OutputDiagnosticOptions OutputOptions
        {
            get;
            set;
        }

        public sealed class TranscodingDiagnosticOptions
        {
            /// <summary>
            /// These two subtitle features start disabled, so a new instance leaves them off until
            /// someone clears these flags.
            /// </summary>
            public TranscodingDiagnosticOptions()
            {
                DisableHardwareSubtitleOverlay = true;
                DisableSubtitleFiltering = true;
            }

            [DisplayName("Force Transcoding")]
            [Description("Disables DirectPlay and remuxing to force transcoding")]
            public bool ForceTranscoding
            {
                get;
                set;
            }

            [DisplayName("Force Software Decoding")]
            [Description("Disables the use of hardware accelerated decoders. Does not affect encoding")]
            public bool ForceSoftwareDecoding
            {
                get;
                set;
            }

            [DisplayName("Disable HLS Subtitles")]
            [Description("Prevents the generation of WebVTT subtitles when streaming via HLS")]
            public bool DisableHlsSubtitles
            {
                get;
                set;
            }

            [DisplayName("Disable Subtitle Streams")]
            [Description("Prevents delivery of in-stream subtitles")]
            public bool DisableStreamSubtitles
            {
                get;
                set;
            }

            [DisplayName("Force Subtitle Burn-In")]
            [Description("Forces burning in subtitle with video transcoding")]
            public bool ForceSubtitleBurnIn
            {
                get;
                set;
            }

            [DisplayName("Disable Scaling")]
            [Description("Prevents scaling of the source video")]
            public bool DisableScaling
            {
                get;
                set;
            }

            [DisplayName("Disable Explicit Output Framerate")]
            [Description("This setting will disable the output frame rate paramerter (-r ...)")]
            public bool DisableOutputFrameRate
            {
                get;
                set;
            }

            [DisplayName("Disable Tone Mapping for Image Extraction")]
            [Description("Disables image extraction with tone mapping")]
            public bool DisableTonemappedExtraction
            {
                get;
                set;
            }

            /// <summary>
            /// This switch and DisableSubtitleFiltering are the only ones in the group that start
            /// true.
            /// </summary>
            [DisplayName("Disable Hardware Subtitle Overlay")]
            [Description("Disables hardware accelerated burn-in of graphical subtitles")]
            public bool DisableHardwareSubtitleOverlay
            {
                get;
                set;
            }

            [DisplayName("Disable Subtitle Filtering")]
            [Description("Disables the new subtitle filtering features")]
            public bool DisableSubtitleFiltering
            {
                get;
                set;
            }
        }

        /// <summary>
        /// Holds the text to find and its replacement. Neither property is initialized, so both are
        /// null until entered.
        /// </summary>
        public sealed class TranscodingCommandLineOptions
        {
            [DisplayName("Text to Replace")]
            public string SearchText
            {
                get;
                set;
            }

            [DisplayName("Replacement Text")]
            public string ReplaceText
            {
                get;
                set;
            }
        }

        /// <summary>
        /// The override values are nullable ints, so "not set" is distinct from every number.
        /// </summary>
        public sealed class ThrottleDiagnosticOptions
        {
            /// <summary>
            /// When set, the declared range is 60 to 1200 seconds. For example, 300 lies inside the
            /// range and 30 falls below it.
            /// </summary>
            [DisplayName("Override Throttle Buffer Length")]
            [Description("Set the length of the throttle buffer (in seconds; default is 200)")]
            [MinValue(60)]
            [MaxValue(1200)]
            public int? OverrideThrottleBufferSize
            {
                get;
                set;
            }

            /// <summary>
            /// When set, the declared range is 2 to 40 seconds. For example, 7 fits and 1 does not.
            /// </summary>
            [DisplayName("Override Throttle Hysteresis")]
            [Description("Set the throttle hysteresis value (in seconds; default is 7)")]
            [MinValue(2)]
            [MaxValue(40)]
            public int? OverrideThrottleHysteresis
            {
                get;
                set;
            }

            /// <summary>
            /// Browsable(false) hides this from the editor, so its initial value of true stays
            /// unless code changes it.
            /// </summary>
            [DisplayName("Log throttle processing")]
            [Description("Select this to regularly write playback and transcoding positions to the log")]
            [Browsable(false)]
            public bool LogThrottleProcessing
            {
                get;
                set;
            } = true;
        }

        /// <summary>
        /// Controls analysis that runs after each session ends. Every switch starts off, and only
        /// the frame limit has a default.
        /// </summary>
        public sealed class OutputDiagnosticOptions
        {
            [DisplayName("Analyze HLS Segment Output")]
            [Description("Automatically analyze all generated HLS segments on session end and save results to a file.")]
            public bool AnalyzeHlsSegmentOutput
            {
                get;
                set;
            }

            [DisplayName("Analyze Progressive Video Output")]
            [Description("Automatically analyze transcoded videos on session end and save results to a file.")]
            public bool AnalyzeProgressiveVideoOutput
            {
                get;
                set;
            }

            [DisplayName("Analyze Source Videos")]
            [Description("Automatically analyze transcoded videos on session end and save results to a file.")]
            public bool AnalyzeSourceVideos
            {
                get;
                set;
            }

            /// <summary>
            /// Starts at 1000 through the initializer, with a declared range of 100 to 5000. It is
            /// nullable, so the value can also be cleared.
            /// </summary>
            [DisplayName("Frames Limit")]
            [Description("Limit the number of analyzed frames (default: 1000)")]
            [MinValue(100)]
            [MaxValue(5000)]
            public int? AnalyzedFramesLimit
            {
                get;
                set;
            } = 1000;
        }
    }
}
