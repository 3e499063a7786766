/*
 * Plain data classes for detected codec encoders. An Encoder holds nullable capability values and
 * arrays of Preset and Profile entries, and both Encoder and Preset can carry an Error with a
 * number and message. LogEntry and ProgramVersion are separate records.
 */
using System;

namespace Emby.Codecs.Common.DetectModel
{
    public class Encoder
    {
        /// <summary>
        /// CodecName, Presets and Profiles start as null despite their non-nullable types, because
        /// null! only silences the compiler warning, so code building an Encoder must assign them.
        /// </summary>
        public string CodecName { get; set; } = null!;
        public string? CodecComponentId { get; set; }
        public string? AccelerationType { get; set; }
        public int? CodecId { get; set; }
        public Guid? CodecGuid { get; set; }
        public string? CodecProfile { get; set; }
        // BitDepth is the bit depth of the codec used
        public int? BitDepth { get; set; }
        /// <summary>
        /// IsSupported and SupportsInterlaced are nullable ints rather than bools, so null means no
        /// value was set.
        /// </summary>
        public int? IsSupported { get; set; }
        public int? MinWidth { get; set; }
        public int? MinHeight { get; set; }
        public int? MaxWidth { get; set; }
        public int? MaxHeight { get; set; }
        public int? WidthAlignment { get; set; }
        public int? HeightAlignment { get; set; }
        public int? MaxProfile { get; set; }
        public int? MaxLevel { get; set; }
        public int? MinLevel { get; set; }
        public int? MaxNumOfStreams { get; set; }
        public int? MaxTier { get; set; }
        public int? MaxInstanceCount { get; set; }
        public int? SupportsInterlaced { get; set; }
        public string? ColorFormats { get; set; }

        public Preset[] Presets { get; set; } = null!;
        public Profile[] Profiles { get; set; } = null!;

        /// <summary>
        /// Error stays null unless one is attached, and each Preset carries its own Error
        /// separately.
        /// </summary>
        public Error? Error { get; set; }
    }
    public class Error
    {
        public int Number { get; set; }
        public string? Message { get; set; }
    }
    public class LogEntry
    {
        public int Level { get; set; }
        public int Category { get; set; }
        public string? Message { get; set; }
    }
    public class Preset
    {
        public Guid? PresetGuid { get; set; }
        public Guid? ProfileGuid { get; set; }
        public int Level { get; set; }
        public int Tier { get; set; }

        public Error? Error { get; set; }
    }
    public class Profile
    {
        public string? ProfileName { get; set; }
        public int? ProfileId { get; set; }
        public Guid? ProfileGuid { get; set; }
    }
    public class ProgramVersion
    {
        /// <summary>
        /// Like CodecName, Version is null until assigned.
        /// </summary>
        public string Version { get; set; } = null!;
        public string? Copyright { get; set; }
        public string? Compiler { get; set; }
        public string? Configuration { get; set; }
    }
}
