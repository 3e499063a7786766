using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using Emby.Media.Model.Attributes;
using System;
using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.SubtitleFilters
{
    /// <summary>
    /// Filter 'subfeed'
    /// Control subtitle frame timing and flow in a filtergraph.
    /// The subfeed filter provides various modes to regulate subtitle timing including simple forwarding, 
    /// repetition to maintain framerate, and frame subdivision for smooth timing accuracy.
    /// </summary>
    /// <remarks>
    /// Simple forward without rate changes:
    /// 
    /// <code>
    /// ffmpeg -i input.mkv -vf "subfeed=mode=forward" output.mkv
    /// </code>
    /// 
    /// Convert to 25fps with repetition of visible subtitles:
    /// 
    /// <code>
    /// ffmpeg -i input.mkv -vf "subfeed=mode=repeat:rate=25" output.mkv
    /// </code>
    /// 
    /// Convert to 25fps with subdivision for frame-accurate timing:
    /// 
    /// <code>
    /// ffmpeg -i input.mkv -vf "subfeed=mode=scatter:rate=25" output.mkv
    /// </code>
    /// 
    /// Fix durations by delaying output:
    /// 
    /// <code>
    /// ffmpeg -i input.mkv -vf "subfeed=mode=forward:fix_durations=true,subfeed=mode=scatter:rate=25" output.mkv
    /// </code>
    /// 
    /// Fix overlapping subtitles:
    /// 
    /// <code>
    /// ffmpeg -i input.mkv -vf "subfeed=mode=forward:fix_overlap=true" output.mkv
    /// </code>
    /// </remarks>
    [Serializable]
    public sealed class subfeed : SubtitleFilterBase
    {
        #region Constants

        /// <summary>
        /// Shared by all five options below, so changing it changes each of them.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
        private const string ConstKey = "subfeed";
        private const string ConstDescription = "Control subtitle frame timing and flow in a filtergraph";

        /// <summary>
        /// Input and output both accept only ASS on a single pin at index 0, so this filter changes
        /// timing and flow, not format.
        /// </summary>
        private static readonly InputPin[] ConstInputs =
        [
            new SubtitleInputPin("default", 0, [SubtitleFormats.Ass])
        ];

        private static readonly OutputPin[] ConstOutputs =
        [
            new SubtitleOutputPin("default", 0, [SubtitleFormats.Ass])
        ];

        /// <summary>
        /// Passed to the base by position. All three are bool, so a swapped pair would still
        /// compile.
        /// </summary>
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        #endregion

        #region Constructors

        /// <summary>
        /// OptionDefinitions is initialized statically before this constructor can run, and all
        /// instances share that one collection.
        /// </summary>
        public subfeed()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        { }

        #endregion

        #region Static Properties

        /// <summary>
        /// The range of mode comes from the enum: minValue is repeat (0) and maxValue is forward
        /// (2). A new mode needs its constant added here, and maxValue moved if it comes after
        /// forward. Constant names come from modeEnum's ToString, so renaming an enum member
        /// renames the accepted string. rate and r are declared alike, from 1/100 (0.01 fps) to
        /// 300/1 (300 fps), and should stay identical.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } =
        [
            new OptionDefBool(
                key: "fix_durations",
                description: "Delay output and determine duration from next frame",
                defaultValue: true,
                defaultValueText: "True",
                flags: ConstFlags1),
            new OptionDefBool(
                key: "fix_overlap",
                description: "Delay output and adjust durations to prevent overlap",
                defaultValue: false,
                defaultValueText: "False",
                flags: ConstFlags1),
            new OptionDefEnum(
                key: "mode",
                description: "Set feed mode",
                defaultValue: (int)modeEnum.repeat,
                flags: ConstFlags1,
                values:
                [
                    new OptionEnumValue(
                        name: modeEnum.repeat.ToString(),
                        value: (int)modeEnum.repeat,
                        description: "Repeat recent while valid, send empty otherwise"),
                    new OptionEnumValue(
                        name: modeEnum.scatter.ToString(),
                        value: (int)modeEnum.scatter,
                        description: "Subdivide subtitles into 1/framerate segments"),
                    new OptionEnumValue(
                        name: modeEnum.forward.ToString(),
                        value: (int)modeEnum.forward,
                        description: "Forward only (clears output framerate)"),
                ],
                min: (int)modeEnum.repeat,
                max: (int)modeEnum.forward),
            new OptionDefVideoRate(
                key: "rate",
                description: "Output frame rate",
                defaultValue: null,
                flags: ConstFlags1,
                min: new Rational(1, 100),
                max: new Rational(300, 1)),
            new OptionDefVideoRate(
                key: "r",
                description: "Output frame rate",
                defaultValue: null,
                flags: ConstFlags1,
                min: new Rational(1, 100),
                max: new Rational(300, 1)),
        ];

        #endregion

        #region Public Enums

        /// <summary>
        /// These numbers are what the mode option stores as an int, bounded by the first and last
        /// member. Reordering or renumbering changes what stored values mean.
        /// </summary>
        public enum modeEnum
        {
            /// <summary>
            /// Sets feed mode to repeat: send most recent valid subtitles on request from main input and empty otherwise.
            /// </summary>
            [Description("Repeat recent while valid, send empty otherwise")]
            repeat = 0,

            /// <summary>
            /// Sets feed mode to subdivision. Subdivides subtitles into segments of (1/framerate) so that the subtitle frame 
            /// rate matches the mainline input. This enables sub-frame precise timestamps.
            /// </summary>
            [Description("Subdivide subtitles into 1/framerate segments")]
            scatter = 1,

            /// <summary>
            /// Sets feed mode to forward: forwards the subtitles unchanged. This is useful to control framerate and 
            /// possibly fix durations. Note: output framerate will be set to undefined.
            /// </summary>
            [Description("Forward only (clears output framerate)")]
            forward = 2,
        }
        
        #endregion
		
        #region Public Properties
        /// <summary>
        /// Delay output and determine duration from next frame
        /// Key: fix_durations, Default: True (True), Allowed Count: 2
        /// Flags: Video, Filtering
        /// </summary>
        [Description("Delay output and determine duration from next frame")]
        [DefaultValue(true)]
        public bool? fix_durations
        {
            // Defaults to true, so output is delayed unless this is set to false.
            // [DefaultValue(true)] must mirror the definition.
            get => Options.Bool["fix_durations"];
            set => Options.Bool["fix_durations"] = value;
        }

        /// <summary>
        /// Delay output and adjust durations to prevent overlap
        /// Key: fix_overlap, Default: False (False), Allowed Count: 2
        /// Flags: Video, Filtering
        /// </summary>
        [Description("Delay output and adjust durations to prevent overlap")]
        [DefaultValue(false)]
        public bool? fix_overlap
        {
            // Off by default. The remarks turn it on together with mode=forward.
            get => Options.Bool["fix_overlap"];
            set => Options.Bool["fix_overlap"] = value;
        }

        /// <summary>
        /// Set feed mode
        /// Key: mode, Default: 0, Range: [0..2], Allowed Count: 4
        /// Flags: Video, Filtering
        /// </summary>
        [Description("Set feed mode")]
        [DefaultValue((int)modeEnum.repeat)]
        public modeEnum? mode
        {
            // Casting int? to modeEnum? keeps null as null and does not check that the number is a
            // defined member, so 3 would come back as (modeEnum)3.
            get => (modeEnum?)Options.Int["mode"];
            set => Options.Int["mode"] = (int?)value;
        }

        /// <summary>
        /// Output frame rate
        /// Key: rate, Default: none, Range: [1/100..300/1], DataType: Rational, Allowed Count: 1
        /// Flags: Video, Filtering
        /// </summary>
        [Description("Output frame rate")]
        [DefaultValue(null)]
        public Rational? rate
        {
            // Stored under its own key, separate from r. Setting one does not set the other in
            // this class.
            get => Options.VideoRate["rate"];
            set => Options.VideoRate["rate"] = value;
        }

        /// <summary>
        /// Output frame rate
        /// Key: r, Default: none, Range: [1/100..300/1], DataType: Rational, Allowed Count: 1
        /// Flags: Video, Filtering
        /// </summary>
        [Description("Output frame rate")]
        [DefaultValue(null)]
        public Rational? r
        {
            get => Options.VideoRate["r"];
            set => Options.VideoRate["r"] = value;
        }
        #endregion
    }
}
