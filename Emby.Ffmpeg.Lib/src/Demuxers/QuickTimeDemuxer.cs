/*
 * Describes the MOV/MP4 family demuxer to the shared base with one comma-separated key covering
 * six format names, thirteen file extensions and sixteen options. The static OptionDefinitions
 * table declares each option's kind, default, range and flags. The constructor passes that table
 * to the base along with the key, description and extensions. Each public property is a typed view
 * over the inherited Options store and goes through the Bool, Int or Binary indexer with a key
 * equal to the definition key, so a key must be renamed in both places together.
 */
#pragma warning disable CS0419, CS1570, CS1573, CS1574, CS1580, CS1581, CS1584, CS1591, CS1712
namespace Emby.Ffmpeg.Lib.Demuxers
{
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Muxers;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Ffmpeg.Model.Options.Definitions;
    using Emby.Media.Model.Types;
    using System.ComponentModel;
    using System;
    /// <summary>
    /// Declares no instance fields, so every property delegates to the inherited Options store.
    /// </summary>
    [System.Serializable]
    public sealed class QuickTimeDemuxer : DemuxerBase
    {
        /// <summary>
        /// ConstFlags1 marks an option as both a video parameter and a decoding option. It is used
        /// by the boolean options and by use_mfra_for, including each of its enum values.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Decoding;
        /// <summary>
        /// ConstFlags2 is decoding only, without the video-parameter bit. It applies to the five
        /// binary key options and to max_stts_delta.
        /// </summary>
        private const AvOptionFlags ConstFlags2 = AvOptionFlags.Decoding;

        /// <summary>
        /// The key is one string listing six format names separated by commas, not a single name.
        /// The same six appear first in ConstExtensions.
        /// </summary>
        private const string ConstKey = "mov,mp4,m4a,3gp,3g2,mj2";
        private const string ConstDescription = "QuickTime / MOV";
        /// <summary>
        /// Seven extensions beyond the key's six names are also accepted, for example psp, m4b,
        /// ismv and avif.
        /// </summary>
        private static readonly string[] ConstExtensions = new[] { "mov", "mp4", "m4a", "3gp", "3g2", "mj2", "psp", "m4b", "ism", "ismv", "isma", "f4v", "avif" };

        /// <summary>
        /// The constructor only forwards to the base. OptionDefinitions is static, so it is built
        /// once for the type and shared by every instance rather than rebuilt per demuxer object.
        /// </summary>
        public QuickTimeDemuxer()
            : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }

        /// <summary>
        /// Each Bool entry states its default twice, as a bool and as the text "True" or "False",
        /// and the DefaultValue attribute on the matching property repeats it a third time, so a
        /// changed default needs all three updated. use_mfra_for is stored as an integer bounded
        /// from auto (-1) to Pts (2) and defaults to auto. The binary options default to null, and
        /// their properties carry no DefaultValue attribute. max_stts_delta has a null default, a
        /// lower bound of 0 and no upper bound (max: null).
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefBool(key: "use_absolute_path", description: "allow using absolute path when opening alias, this is a possible security issue", defaultValue: false, defaultValueText: "False", flags: ConstFlags1),
            new OptionDefBool(key: "seek_streams_individually", description: "Seek each stream individually to the closest point", defaultValue: true, defaultValueText: "True", flags: ConstFlags1),
            new OptionDefBool(key: "ignore_editlist", description: "Ignore the edit list atom.", defaultValue: false, defaultValueText: "False", flags: ConstFlags1),
            new OptionDefBool(key: "advanced_editlist", description: "Modify the AVIndex according to the editlists. Use this option to decode in the order specified by the edits.", defaultValue: true, defaultValueText: "True", flags: ConstFlags1),
            new OptionDefBool(key: "ignore_chapters", description: "", defaultValue: false, defaultValueText: "False", flags: ConstFlags1),
            new OptionDefEnum(key: "use_mfra_for", description: "use mfra for fragment timestamps", defaultValue: (int)use_mfra_forEnum.auto, flags: ConstFlags1, min: (int)use_mfra_forEnum.auto, max: (int)use_mfra_forEnum.Pts, values: new EnumValueCollection
            {
                { (int)use_mfra_forEnum.auto, "auto", "auto", ConstFlags1 },
                { (int)use_mfra_forEnum.Dts, "dts", "dts", ConstFlags1 },
                { (int)use_mfra_forEnum.Pts, "pts", "pts", ConstFlags1 },
            }),
            new OptionDefBool(key: "use_tfdt", description: "use tfdt for fragment timestamps", defaultValue: true, defaultValueText: "True", flags: ConstFlags1),
            new OptionDefBool(key: "export_all", description: "Export unrecognized metadata entries", defaultValue: false, defaultValueText: "False", flags: ConstFlags1),
            new OptionDefBool(key: "export_xmp", description: "Export full XMP metadata", defaultValue: false, defaultValueText: "False", flags: ConstFlags1),
            new OptionDefBinary(key: "activation_bytes", description: "Secret bytes for Audible AAX files", defaultValue: null, flags: ConstFlags2),
            new OptionDefBinary(key: "audible_key", description: "AES-128 Key for Audible AAXC files", defaultValue: null, flags: ConstFlags2),
            new OptionDefBinary(key: "audible_iv", description: "AES-128 IV for Audible AAXC files", defaultValue: null, flags: ConstFlags2),
            new OptionDefBinary(key: "audible_fixed_key", description: "Fixed key used for handling Audible AAX files", defaultValue: null, flags: ConstFlags2),
            new OptionDefBinary(key: "decryption_key", description: "The media decryption key (hex)", defaultValue: null, flags: ConstFlags2),
            new OptionDefBool(key: "enable_drefs", description: "Enable external track support.", defaultValue: false, defaultValueText: "False", flags: ConstFlags1),
            new OptionDefInt(key: "max_stts_delta", description: "treat offsets above this value as invalid", defaultValue: null, flags: ConstFlags2, min: 0, max: null),
        };

        /// <summary>
        /// Allow using absolute path when opening alias, this is a possible security issue
        /// </summary>
        [Description("Allow using absolute path when opening alias, this is a possible security issue")]
        [DefaultValue(false)]
        public bool? use_absolute_path { get => Options.Bool["use_absolute_path"]; set => Options.Bool["use_absolute_path"] = value; }
        /// <summary>
        /// Seek each stream individually to the closest point
        /// </summary>
        [Description("Seek each stream individually to the closest point")]
        [DefaultValue(true)]
        public bool? seek_streams_individually { get => Options.Bool["seek_streams_individually"]; set => Options.Bool["seek_streams_individually"] = value; }
        /// <summary>
        /// Ignore the edit list atom.
        /// </summary>
        [Description("Ignore the edit list atom.")]
        [DefaultValue(false)]
        public bool? ignore_editlist { get => Options.Bool["ignore_editlist"]; set => Options.Bool["ignore_editlist"] = value; }
        /// <summary>
        /// Modify the AVIndex according to the editlists. Use this option to decode in the order specified by the edits.
        /// </summary>
        [Description("Modify the AVIndex according to the editlists. Use this option to decode in the order specified by the edits.")]
        [DefaultValue(true)]
        public bool? advanced_editlist { get => Options.Bool["advanced_editlist"]; set => Options.Bool["advanced_editlist"] = value; }
        /// <summary>
        /// The ignore_chapters
        /// </summary>
        [Description("The ignore_chapters")]
        [DefaultValue(false)]
        public bool? ignore_chapters { get => Options.Bool["ignore_chapters"]; set => Options.Bool["ignore_chapters"] = value; }
        /// <summary>
        /// use mfra for fragment timestamps
        /// </summary>
        [Description("Use mfra for fragment timestamps")]
        [DefaultValue((int)use_mfra_forEnum.auto)]
        public use_mfra_forEnum? use_mfra_for { get => (use_mfra_forEnum?)Options.Int["use_mfra_for"]; set => Options.Int["use_mfra_for"] = (int?)value; }
        /// <summary>
        /// use tfdt for fragment timestamps
        /// </summary>
        [Description("Use tfdt for fragment timestamps")]
        [DefaultValue(true)]
        public bool? use_tfdt { get => Options.Bool["use_tfdt"]; set => Options.Bool["use_tfdt"] = value; }
        /// <summary>
        /// Export unrecognized metadata entries
        /// </summary>
        [Description("Export unrecognized metadata entries")]
        [DefaultValue(false)]
        public bool? export_all { get => Options.Bool["export_all"]; set => Options.Bool["export_all"] = value; }
        /// <summary>
        /// Export full XMP metadata
        /// </summary>
        [Description("Export full XMP metadata")]
        [DefaultValue(false)]
        public bool? export_xmp { get => Options.Bool["export_xmp"]; set => Options.Bool["export_xmp"] = value; }
        /// <summary>
        /// Secret bytes for Audible AAX files
        /// </summary>
        [Description("Secret bytes for Audible AAX files")]
        public string activation_bytes { get => Options.Binary["activation_bytes"]; set => Options.Binary["activation_bytes"] = value; }
        /// <summary>
        /// AES-128 Key for Audible AAXC files
        /// </summary>
        [Description("AES-128 Key for Audible AAXC files")]
        public string audible_key { get => Options.Binary["audible_key"]; set => Options.Binary["audible_key"] = value; }
        /// <summary>
        /// AES-128 IV for Audible AAXC files
        /// </summary>
        [Description("AES-128 IV for Audible AAXC files")]
        public string audible_iv { get => Options.Binary["audible_iv"]; set => Options.Binary["audible_iv"] = value; }
        /// <summary>
        /// Fixed key used for handling Audible AAX files
        /// </summary>
        [Description("Fixed key used for handling Audible AAX files")]
        public string audible_fixed_key { get => Options.Binary["audible_fixed_key"]; set => Options.Binary["audible_fixed_key"] = value; }
        /// <summary>
        /// The media decryption key (hex)
        /// </summary>
        [Description("The media decryption key (hex)")]
        public string decryption_key { get => Options.Binary["decryption_key"]; set => Options.Binary["decryption_key"] = value; }
        /// <summary>
        /// Enable external track support.
        /// </summary>
        [Description("Enable external track support.")]
        [DefaultValue(false)]
        public bool? enable_drefs { get => Options.Bool["enable_drefs"]; set => Options.Bool["enable_drefs"] = value; }
        /// <summary>
        /// treat offsets above this value as invalid
        /// </summary>
        [Description("Treat offsets above this value as invalid")]
        public int? max_stts_delta { get => Options.Int["max_stts_delta"]; set => Options.Int["max_stts_delta"] = value; }
        /// <summary>
        /// These are the integer values behind use_mfra_for: auto is -1, Dts is 1 and Pts is 2, so
        /// the definition's min and max give the range -1 to 2. The property casts the stored
        /// integer to this enum and back. A C# cast succeeds for any integer, so a stored 0 comes
        /// back as an enum value with no named member.
        /// </summary>
        public enum use_mfra_forEnum : int
        {
            /// <summary>
            /// Auto
            /// </summary>
            [Description("Auto")]
            auto = -1,
            /// <summary>
            /// Dts
            /// </summary>
            [Description("Dts")]
            Dts = 1,
            /// <summary>
            /// Pts
            /// </summary>
            [Description("Pts")]
            Pts = 2,
        }
    }
}
