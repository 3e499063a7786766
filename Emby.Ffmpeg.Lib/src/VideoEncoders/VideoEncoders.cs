/*
 * Registers two WebP encoders, one for still images and one for animation, with a shared encoder
 * base class. Each constructor passes the base a fixed key, capability flags, an empty hardware
 * list, three four-channel pixel formats with alpha and a static table of option definitions. Each
 * typed property then reads and writes the base's option store under the same key its definition
 * uses, so the table and the properties must agree name for name. The two classes differ only in
 * their key and in the extra Delay capability on the animated one.
 */
#pragma warning disable 1591
#nullable enable
namespace Emby.Ffmpeg.Lib.VideoEncoders
{
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Encoders;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Ffmpeg.Model.Options.Definitions;
    using Emby.Ffmpeg.Model.Options.Indexers;
    using Emby.Media.Model.Enums;
    using Emby.Media.Model.Pipelines.Video;
    using Emby.Media.Model.Types;
    using System;
    using System.ComponentModel;

    /// <summary>
    /// Still-image variant; the constructor takes no arguments, so options are set afterwards
    /// through the typed properties below.
    /// </summary>
    [Serializable]
    public sealed class libwebp : VideoEncoderBase
    {
        #region Flags

        /// <summary>
        /// Every option definition and every preset entry in the table carries this same pair of
        /// flags.
        /// </summary>
        private const AvOptionFlags ConstFlags1
            = AvOptionFlags.Encoding | AvOptionFlags.VideoParam;

        #endregion Flags

        #region Core

        /// <summary>
        /// Key passed to the base; the description below is the same text in both classes, so this
        /// key is what tells them apart by string.
        /// </summary>
        private const string ConstKey = "libwebp";
        private const string ConstDescription = "libwebp WebP image";

        /// <summary>
        /// Only Experimental is set here, while libwebp_anim adds Delay on top of it.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps
            = GeneralCaps.Experimental;

        private const ThreadingCaps ConstThreadingCaps
            = ThreadingCaps.None;

        /// <summary>
        /// An empty array rather than null, so the base receives a valid list that has no hardware
        /// devices.
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices
            = Array.Empty<HardwareDevice>();

        /// <summary>
        /// Accepted input layouts, each four-channel with an alpha component; Endian.None is passed
        /// for all three.
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats =
        {
            new PixelFormat(ColorFormats.Bgra, Endian.None),
            new PixelFormat(ColorFormats.Argb, Endian.None),
            new PixelFormat(ColorFormats.Rgba, Endian.None),
        };

        /// <summary>
        /// Passes the static option table itself, so all instances share one OptionDefCollection
        /// object. Static initializers have run before an instance constructor can read
        /// OptionDefinitions, so it is not null here.
        /// </summary>
        public libwebp()
            : base(
                key: ConstKey,
                description: ConstDescription,
                generalCaps: ConstGeneralCaps,
                threadingCaps: ConstThreadingCaps,
                hardwareDevices: ConstHwDevices,
                pixelFormats: ConstPixelFormats,
                optionDefinitions: OptionDefinitions)
        {
        }

        #endregion Core

        #region Options

        /// <summary>
        /// Five options, built once per class. Keys come from nameof on the properties below, so
        /// renaming a property also renames its option key. Ranges: lossless is a 0/1 switch,
        /// cr_threshold spans 0 to int.MaxValue, cr_size runs 0 to 256 with default 16, and quality
        /// is a float from 0 to 100 defaulting to 75.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; }
            = new OptionDefCollection
            {
                new OptionDefInt(
                    key: nameof(lossless),
                    description: "Use lossless mode",
                    defaultValue: 0,
                    flags: ConstFlags1,
                    minValue: 0,
                    maxValue: 1),
                new OptionDefEnum(
                    key: nameof(preset),
                    description: "Configuration preset",
                    defaultValue: (int)presetEnum.none,
                    flags: ConstFlags1,
                    minValue: (int)presetEnum.none,
                    maxValue: (int)presetEnum.text,
                    enumeration: new EnumValueCollection
                    {
                        { (int)presetEnum.none, "none", "do not use a preset", ConstFlags1 },
                        { (int)presetEnum.@default, "default", "default preset", ConstFlags1 },
                        { (int)presetEnum.picture, "picture", "digital picture, like portrait, inner shot", ConstFlags1 },
                        { (int)presetEnum.photo, "photo", "outdoor photograph, with natural lighting", ConstFlags1 },
                        { (int)presetEnum.drawing, "drawing", "hand or line drawing, with high-contrast details", ConstFlags1 },
                        { (int)presetEnum.icon, "icon", "small-sized colorful images", ConstFlags1 },
                        { (int)presetEnum.text, "text", "text-like", ConstFlags1 },
                    }),
                new OptionDefInt(
                    key: nameof(cr_threshold),
                    description: "Conditional replenishment threshold",
                    defaultValue: 0,
                    flags: ConstFlags1,
                    minValue: 0,
                    maxValue: int.MaxValue),
                new OptionDefInt(
                    key: nameof(cr_size),
                    description: "Conditional replenishment block size",
                    defaultValue: 16,
                    flags: ConstFlags1,
                    minValue: 0,
                    maxValue: 256),
                new OptionDefFloat(
                    key: nameof(quality),
                    description: "Quality",
                    defaultValue: 75,
                    flags: ConstFlags1,
                    minValue: 0,
                    maxValue: 100),
            };

        /// <summary>
        /// Preset values match the integers stored in the option table. Because none is -1, the
        /// range runs from -1 to 5. The definition takes its min and max from none and text, so a
        /// member added past text also needs the table's maxValue changed.
        /// </summary>
        public enum presetEnum
        {
            [Description("Do not use a preset")]
            none = -1,
            [Description("Default preset")]
            @default = 0,
            [Description("Digital picture, like portrait, inner shot")]
            picture = 1,
            [Description("Outdoor photograph, with natural lighting")]
            photo = 2,
            [Description("Hand or line drawing, with high-contrast details")]
            drawing = 3,
            [Description("Small-sized colorful images")]
            icon = 4,
            [Description("Text-like")]
            text = 5,
        }

        /// <summary>
        /// The DefaultValue attribute repeats the table default of 0, and the two must be kept in
        /// step by hand.
        /// </summary>
        [Description("Use lossless mode")]
        [DefaultValue(0)]
        public int? lossless
        {
            get => Options.Int[nameof(lossless)];
            // The setter casts Options.Int to IntIndexer to write through it, and the assignment
            // throws InvalidCastException if that object is not an IntIndexer.
            set => ((IntIndexer)Options.Int)[nameof(lossless)] = value;
        }

        [Description("Configuration preset")]
        [DefaultValue((int)presetEnum.none)]
        public presetEnum? preset
        {
            // The stored int converts to the enum with no range check. For example, a stored 2
            // reads back as photo, and a value outside -1..5 comes back as an unnamed enum value
            // rather than failing.
            get => (presetEnum?)Options.Int[nameof(preset)];
            // A null preset is written as a null int; picture is written as 1 and none as -1.
            set => ((IntIndexer)Options.Int)[nameof(preset)] = (int?)value;
        }

        [Description("Conditional replenishment threshold")]
        [DefaultValue(0)]
        public int? cr_threshold
        {
            get => Options.Int[nameof(cr_threshold)];
            set => ((IntIndexer)Options.Int)[nameof(cr_threshold)] = value;
        }

        [Description("Conditional replenishment block size")]
        [DefaultValue(16)]
        public int? cr_size
        {
            get => Options.Int[nameof(cr_size)];
            set => ((IntIndexer)Options.Int)[nameof(cr_size)] = value;
        }

        /// <summary>
        /// The only float option; it goes through Options.Float and FloatIndexer instead of the
        /// integer store.
        /// </summary>
        [Description("Quality")]
        [DefaultValue(75)]
        public float? quality
        {
            get => Options.Float[nameof(quality)];
            set => ((FloatIndexer)Options.Float)[nameof(quality)] = value;
        }

        #endregion Options
    }

    /// <summary>
    /// Animated variant with the same options, pixel formats and description as libwebp; only its
    /// key and the added Delay capability differ.
    /// </summary>
    [Serializable]
    public sealed class libwebp_anim : VideoEncoderBase
    {
        #region Flags

        private const AvOptionFlags ConstFlags1
            = AvOptionFlags.Encoding | AvOptionFlags.VideoParam;

        #endregion Flags

        #region Core

        private const string ConstKey = "libwebp_anim";
        private const string ConstDescription = "libwebp WebP image";

        /// <summary>
        /// Delay combined with Experimental is the one capability difference from the still-image
        /// class.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps
            = GeneralCaps.Delay | GeneralCaps.Experimental;

        private const ThreadingCaps ConstThreadingCaps
            = ThreadingCaps.None;

        private static readonly HardwareDevice[] ConstHwDevices
            = Array.Empty<HardwareDevice>();

        private static readonly PixelFormat[] ConstPixelFormats =
        {
            new PixelFormat(ColorFormats.Bgra, Endian.None),
            new PixelFormat(ColorFormats.Argb, Endian.None),
            new PixelFormat(ColorFormats.Rgba, Endian.None),
        };

        /// <summary>
        /// Same construction as libwebp, but passes this class's own static option table rather
        /// than the one in libwebp.
        /// </summary>
        public libwebp_anim()
            : base(
                key: ConstKey,
                description: ConstDescription,
                generalCaps: ConstGeneralCaps,
                threadingCaps: ConstThreadingCaps,
                hardwareDevices: ConstHwDevices,
                pixelFormats: ConstPixelFormats,
                optionDefinitions: OptionDefinitions)
        {
        }

        #endregion Core

        #region Options

        /// <summary>
        /// A separate copy of the libwebp table with identical keys, ranges and defaults. A change
        /// to one does not reach the other, so edits must be made in both.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; }
            = new OptionDefCollection
            {
                new OptionDefInt(
                    key: nameof(lossless),
                    description: "Use lossless mode",
                    defaultValue: 0,
                    flags: ConstFlags1,
                    minValue: 0,
                    maxValue: 1),
                new OptionDefEnum(
                    key: nameof(preset),
                    description: "Configuration preset",
                    defaultValue: (int)presetEnum.none,
                    flags: ConstFlags1,
                    minValue: (int)presetEnum.none,
                    maxValue: (int)presetEnum.text,
                    enumeration: new EnumValueCollection
                    {
                        { (int)presetEnum.none, "none", "do not use a preset", ConstFlags1 },
                        { (int)presetEnum.@default, "default", "default preset", ConstFlags1 },
                        { (int)presetEnum.picture, "picture", "digital picture, like portrait, inner shot", ConstFlags1 },
                        { (int)presetEnum.photo, "photo", "outdoor photograph, with natural lighting", ConstFlags1 },
                        { (int)presetEnum.drawing, "drawing", "hand or line drawing, with high-contrast details", ConstFlags1 },
                        { (int)presetEnum.icon, "icon", "small-sized colorful images", ConstFlags1 },
                        { (int)presetEnum.text, "text", "text-like", ConstFlags1 },
                    }),
                new OptionDefInt(
                    key: nameof(cr_threshold),
                    description: "Conditional replenishment threshold",
                    defaultValue: 0,
                    flags: ConstFlags1,
                    minValue: 0,
                    maxValue: int.MaxValue),
                new OptionDefInt(
                    key: nameof(cr_size),
                    description: "Conditional replenishment block size",
                    defaultValue: 16,
                    flags: ConstFlags1,
                    minValue: 0,
                    maxValue: 256),
                new OptionDefFloat(
                    key: nameof(quality),
                    description: "Quality",
                    defaultValue: 75,
                    flags: ConstFlags1,
                    minValue: 0,
                    maxValue: 100),
            };

        /// <summary>
        /// A nested type distinct from libwebp.presetEnum even though the values match, so a value
        /// of one cannot be assigned to the other without a cast.
        /// </summary>
        public enum presetEnum
        {
            [Description("Do not use a preset")]
            none = -1,
            [Description("Default preset")]
            @default = 0,
            [Description("Digital picture, like portrait, inner shot")]
            picture = 1,
            [Description("Outdoor photograph, with natural lighting")]
            photo = 2,
            [Description("Hand or line drawing, with high-contrast details")]
            drawing = 3,
            [Description("Small-sized colorful images")]
            icon = 4,
            [Description("Text-like")]
            text = 5,
        }

        /// <summary>
        /// As in libwebp, each accessor keys into the option store by nameof, which ties it to the
        /// matching entry in this class's table.
        /// </summary>
        [Description("Use lossless mode")]
        [DefaultValue(0)]
        public int? lossless
        {
            get => Options.Int[nameof(lossless)];
            set => ((IntIndexer)Options.Int)[nameof(lossless)] = value;
        }

        [Description("Configuration preset")]
        [DefaultValue((int)presetEnum.none)]
        public presetEnum? preset
        {
            // The same unchecked cast as in libwebp, so a stored 5 reads back as text.
            get => (presetEnum?)Options.Int[nameof(preset)];
            // Nullable enum to nullable int, so clearing the property writes null rather than -1.
            set => ((IntIndexer)Options.Int)[nameof(preset)] = (int?)value;
        }

        [Description("Conditional replenishment threshold")]
        [DefaultValue(0)]
        public int? cr_threshold
        {
            get => Options.Int[nameof(cr_threshold)];
            set => ((IntIndexer)Options.Int)[nameof(cr_threshold)] = value;
        }

        [Description("Conditional replenishment block size")]
        [DefaultValue(16)]
        public int? cr_size
        {
            get => Options.Int[nameof(cr_size)];
            set => ((IntIndexer)Options.Int)[nameof(cr_size)] = value;
        }

        /// <summary>
        /// Stored through the float store, with default 75 in a 0 to 100 range matching the table.
        /// </summary>
        [Description("Quality")]
        [DefaultValue(75)]
        public float? quality
        {
            get => Options.Float[nameof(quality)];
            set => ((FloatIndexer)Options.Float)[nameof(quality)] = value;
        }

        #endregion Options
    }
}
