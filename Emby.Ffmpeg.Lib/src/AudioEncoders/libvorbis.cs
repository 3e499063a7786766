/*
 * Describes the libvorbis audio encoder to AudioEncoderBase: its key, description, capability
 * flags, planar float sample format and a single numeric option. The constructor passes these
 * static values to the base. The iblock property stores its value in the inherited option store,
 * under the key used by the matching definition.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioEncoders
{
    /// <summary>
    /// libvorbis - libvorbis
    /// </summary>
    [Serializable]
    public sealed class libvorbis : AudioEncoderBase
    {
        #region Constructors
        /// <summary>
        /// The arguments are static members, so all instances share these arrays and the one
        /// OptionDefinitions collection.
        /// </summary>
        public libvorbis() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
        {
        }
        #endregion

        #region Constants
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding;
        private const string ConstKey = "libvorbis";
        private const string ConstDescription = "libvorbis";
        /// <summary>
        /// A bitwise OR of three flags; the enum is used as a set of capabilities.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1 | GeneralCaps.Delay | GeneralCaps.SmallLastFrame;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        private static readonly SampleRates[] ConstSampleRates = {
        };
        private static readonly SampleFormats[] ConstSampleFormats = {
            SampleFormats.FLTP
        };
        private static readonly ChannelLayouts[] ConstChannelLayouts = {
        };
        #endregion

        #region Static Properties
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefDouble(key: "iblock", description: "Sets the impulse block bias", defaultValue: 0, flags: ConstFlags1, min: -15, max: 0),
        };
        #endregion

        #region Options
        /// <summary>
        /// Sets the impulse block bias
        /// </summary>
        [Description("Sets the impulse block bias")]
        [DefaultValue(0)]
        public double? iblock
        {
            // Uses the double-typed view of the store, in step with the OptionDefDouble declared
            // under "iblock".
            get => Options.Double["iblock"];
            set => Options.Double["iblock"] = value;
        }
        #endregion
    }
}
