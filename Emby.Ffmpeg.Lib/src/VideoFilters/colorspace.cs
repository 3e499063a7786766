/*
 * Exposes the colorspace video filter as a typed object whose properties read and write entries in
 * the inherited Options store, under the filter's own option names rather than the property names.
 * Each enum-valued property stores the enum's underlying integer under an integer key and casts it
 * back on read, so the numbers given to enum members are exactly what gets stored. The constructor
 * passes the filter's fixed key, description, pin arrays, capability flags and the static
 * OptionDefinitions to VideoFilterBase. Output properties and their input counterparts (keys
 * prefixed with i) use separate keys and separate enum types that declare matching members and
 * values.
 */
namespace Emby.Ffmpeg.Lib.VideoFilters
{
    #region

    using System;
    using System.ComponentModel;
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Filters;
    using Emby.Ffmpeg.Model.Features.Filters.Pins;
    using Emby.Ffmpeg.Model.Options.Collections;

    #endregion

    /// <summary>
    /// Declares no instance fields of its own; every property goes through the Options collection
    /// inherited from VideoFilterBase.
    /// </summary>
    [Serializable]
    public sealed class colorspace : VideoFilterBase
    {
        #region Const Fields

        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;

        /// <summary>
        /// Passed to the base constructor as the filter key; the option keys used by the properties
        /// ("all", "space", "trc" and so on) are separate strings and do not derive from it.
        /// </summary>
        private const string ConstKey = "colorspace";

        private const string ConstDescription = "Convert between colorspaces";

        private static readonly InputPin[] ConstInputs;

        private static readonly OutputPin[] ConstOutputs;

        /// <summary>
        /// These three flags reach the base constructor by position in the order slice threading,
        /// timeline, commands; here the first two are true and commands is false.
        /// </summary>
        private const bool ConstSliceThreading = true;

        private const bool ConstTimeline = true;

        private const bool ConstCommands = false;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Adds no logic of its own. Because the three bool constants are passed positionally,
        /// swapping two of them would still compile and silently change which capability is
        /// reported.
        /// </summary>
        public colorspace()
            : base(colorspace.ConstKey, colorspace.ConstDescription, colorspace.ConstInputs, colorspace.ConstOutputs, colorspace.ConstSliceThreading, colorspace.ConstTimeline, colorspace.ConstCommands, colorspace.OptionDefinitions)
        {
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Static, so every instance hands the same OptionDefCollection reference to the base
        /// constructor.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; }

        /// <summary>
        /// Stored under the key "all". The getter returns null when the entry is null and otherwise
        /// casts the int to allEnum without checking that it names a member, so a stored 0 reads
        /// back as an unnamed allEnum value, since no member is 0. DefaultValue(0) is attribute
        /// metadata only; these accessors never apply it.
        /// </summary>
        [Description("Set all color properties together")]
        [DefaultValue(0)]
        public allEnum? AllColor
        {
            get
            {
                return this.Options.Int["all"] != null ? (allEnum?)this.Options.Int["all"] : default(allEnum?);
            }

            set
            {
                // Null stays null; any other value is stored as its underlying int, e.g.
                // allEnum.bt709 stores 5 and reading 5 back yields bt709.
                this.Options.Int["all"] = value != null ? (int?)value : null;
            }
        }

        /// <summary>
        /// Stored under "space". Setting spaceEnum.bt2020ncl stores 9, and a 9 read back equals
        /// both bt2020nc and bt2020ncl, so the name used when setting cannot be recovered.
        /// </summary>
        [Description("Output colorspace")]
        [DefaultValue(2)]
        public spaceEnum? space
        {
            get
            {
                return this.Options.Int["space"] != null ? (spaceEnum?)this.Options.Int["space"] : default(spaceEnum?);
            }

            set
            {
                this.Options.Int["space"] = value != null ? (int?)value : null;
            }
        }

        /// <summary>
        /// rangeEnum.tv and rangeEnum.mpeg both store 1, and pc and jpeg both store 2, so each
        /// stored value stands for two names.
        /// </summary>
        [Description("Output color range")]
        [DefaultValue(0)]
        public rangeEnum? range
        {
            get
            {
                return this.Options.Int["range"] != null ? (rangeEnum?)this.Options.Int["range"] : default(rangeEnum?);
            }

            set
            {
                this.Options.Int["range"] = value != null ? (int?)value : null;
            }
        }

        [Description("Output color primaries")]
        [DefaultValue(2)]
        public primariesEnum? primaries
        {
            get
            {
                return this.Options.Int["primaries"] != null ? (primariesEnum?)this.Options.Int["primaries"] : default(primariesEnum?);
            }

            set
            {
                this.Options.Int["primaries"] = value != null ? (int?)value : null;
            }
        }

        /// <summary>
        /// Stored under "trc", not the property name; renaming the property leaves the stored key
        /// unchanged, while editing the string changes which option is written.
        /// </summary>
        [Description("Output transfer characteristics")]
        [DefaultValue(2)]
        public trcEnum? OutputTrc
        {
            get
            {
                return this.Options.Int["trc"] != null ? (trcEnum?)this.Options.Int["trc"] : default(trcEnum?);
            }

            set
            {
                this.Options.Int["trc"] = value != null ? (int?)value : null;
            }
        }

        /// <summary>
        /// formatEnum values are not sequential: yuv420p10 stores 62 and yuv422p12 stores 127. No
        /// member equals the declared default of -1, so a stored -1 would read back as an unnamed
        /// formatEnum value.
        /// </summary>
        [Description("Output pixel format")]
        [DefaultValue(-1)]
        public formatEnum? format
        {
            get
            {
                return this.Options.Int["format"] != null ? (formatEnum?)this.Options.Int["format"] : default(formatEnum?);
            }

            set
            {
                this.Options.Int["format"] = value != null ? (int?)value : null;
            }
        }

        /// <summary>
        /// Unlike the enum properties, the bool? goes straight to the Bool collection with no cast,
        /// null included, under the key "fast".
        /// </summary>
        [Description("Ignore primary chromaticity and gamma correction")]
        [DefaultValue(false)]
        public bool? IgnorePrimariesAndGamma
        {
            get
            {
                return this.Options.Bool["fast"];
            }

            set
            {
                this.Options.Bool["fast"] = value;
            }
        }

        /// <summary>
        /// ditherEnum members have implicit values, so none stores 0 and fsb stores 1.
        /// </summary>
        [Description("Dithering mode")]
        [DefaultValue(0)]
        public ditherEnum? dither
        {
            get
            {
                return this.Options.Int["dither"] != null ? (ditherEnum?)this.Options.Int["dither"] : default(ditherEnum?);
            }

            set
            {
                this.Options.Int["dither"] = value != null ? (int?)value : null;
            }
        }

        /// <summary>
        /// Stored under "wpadapt"; bradford stores 0, vonkries 1 and identity 2, following
        /// declaration order.
        /// </summary>
        [Description("Whitepoint adaptation method")]
        [DefaultValue(0)]
        public wpadaptEnum? wpadapt
        {
            get
            {
                return this.Options.Int["wpadapt"] != null ? (wpadaptEnum?)this.Options.Int["wpadapt"] : default(wpadaptEnum?);
            }

            set
            {
                this.Options.Int["wpadapt"] = value != null ? (int?)value : null;
            }
        }

        /// <summary>
        /// Stored under "iall", an entry separate from "all"; this class never copies one into the
        /// other, so setting AllColor leaves this property unchanged.
        /// </summary>
        [Description("Set all input color properties together")]
        [DefaultValue(0)]
        public iallEnum? AllInputColor
        {
            get
            {
                return this.Options.Int["iall"] != null ? (iallEnum?)this.Options.Int["iall"] : default(iallEnum?);
            }

            set
            {
                this.Options.Int["iall"] = value != null ? (int?)value : null;
            }
        }

        /// <summary>
        /// Input side of the space property, stored under "ispace" and using ispaceEnum, which
        /// declares the same names and values as spaceEnum.
        /// </summary>
        [Description("Input colorspace")]
        [DefaultValue(2)]
        public ispaceEnum? ispace
        {
            get
            {
                return this.Options.Int["ispace"] != null ? (ispaceEnum?)this.Options.Int["ispace"] : default(ispaceEnum?);
            }

            set
            {
                this.Options.Int["ispace"] = value != null ? (int?)value : null;
            }
        }

        /// <summary>
        /// Input range, stored under "irange"; tv and mpeg both store 1, and pc and jpeg both store
        /// 2.
        /// </summary>
        [Description("Input color range")]
        [DefaultValue(0)]
        public irangeEnum? irange
        {
            get
            {
                return this.Options.Int["irange"] != null ? (irangeEnum?)this.Options.Int["irange"] : default(irangeEnum?);
            }

            set
            {
                this.Options.Int["irange"] = value != null ? (int?)value : null;
            }
        }

        /// <summary>
        /// Input primaries under "iprimaries"; jedec_p22 and ebu3213 both store 22.
        /// </summary>
        [Description("Input color primaries")]
        [DefaultValue(2)]
        public iprimariesEnum? iprimaries
        {
            get
            {
                return this.Options.Int["iprimaries"] != null ? (iprimariesEnum?)this.Options.Int["iprimaries"] : default(iprimariesEnum?);
            }

            set
            {
                this.Options.Int["iprimaries"] = value != null ? (int?)value : null;
            }
        }

        /// <summary>
        /// Stored under "itrc", not the property name; pairs such as bt470m and gamma22 store the
        /// same 4.
        /// </summary>
        [Description("Input transfer characteristics")]
        [DefaultValue(2)]
        public itrcEnum? InputTrc
        {
            get
            {
                return this.Options.Int["itrc"] != null ? (itrcEnum?)this.Options.Int["itrc"] : default(itrcEnum?);
            }

            set
            {
                this.Options.Int["itrc"] = value != null ? (int?)value : null;
            }
        }

        #endregion

        /// <summary>
        /// Explicit values 1 through 8. iallEnum declares identical names and values; if one
        /// changes without the other, the same name would store different numbers for input and
        /// output.
        /// </summary>
        public enum allEnum
        {
            [Description("The bt470m value")]
            bt470m = 1,

            [Description("The bt470bg value")]
            bt470bg = 2,

            [Description("The bt601-6-525 value")]
            bt601_6_525 = 3,

            [Description("The bt601-6-625 value")]
            bt601_6_625 = 4,

            [Description("The bt709 value")]
            bt709 = 5,

            [Description("The smpte170m value")]
            smpte170m = 6,

            [Description("The smpte240m value")]
            smpte240m = 7,

            [Description("The bt2020 value")]
            bt2020 = 8
        }

        /// <summary>
        /// Values come from declaration order, so inserting or reordering members changes what an
        /// already stored number means.
        /// </summary>
        public enum ditherEnum
        {
            [Description("The none value")]
            none,

            [Description("The fsb value")]
            fsb
        }

        /// <summary>
        /// All values are explicit, so declaration order has no effect on what is stored; each name
        /// maps to the exact integer written under "format".
        /// </summary>
        public enum formatEnum
        {
            [Description("The yuv420p value")]
            yuv420p = 0,

            [Description("The yuv420p10 value")]
            yuv420p10 = 62,

            [Description("The yuv420p12 value")]
            yuv420p12 = 123,

            [Description("The yuv422p value")]
            yuv422p = 4,

            [Description("The yuv422p10 value")]
            yuv422p10 = 64,

            [Description("The yuv422p12 value")]
            yuv422p12 = 127,

            [Description("The yuv444p value")]
            yuv444p = 5,

            [Description("The yuv444p10 value")]
            yuv444p10 = 68,

            [Description("The yuv444p12 value")]
            yuv444p12 = 131
        }

        /// <summary>
        /// Mirrors allEnum member for member, values 1 through 8.
        /// </summary>
        public enum iallEnum
        {
            [Description("The bt470m value")]
            bt470m = 1,

            [Description("The bt470bg value")]
            bt470bg = 2,

            [Description("The bt601-6-525 value")]
            bt601_6_525 = 3,

            [Description("The bt601-6-625 value")]
            bt601_6_625 = 4,

            [Description("The bt709 value")]
            bt709 = 5,

            [Description("The smpte170m value")]
            smpte170m = 6,

            [Description("The smpte240m value")]
            smpte240m = 7,

            [Description("The bt2020 value")]
            bt2020 = 8
        }

        /// <summary>
        /// All values are explicit, so film = 8 listed after smpte428 = 10 changes nothing.
        /// jedec_p22 and ebu3213 share 22, and Enum.ToString on 22 may return either name.
        /// </summary>
        public enum iprimariesEnum
        {
            [Description("The bt709 value")]
            bt709 = 1,

            [Description("The bt470m value")]
            bt470m = 4,

            [Description("The bt470bg value")]
            bt470bg = 5,

            [Description("The smpte170m value")]
            smpte170m = 6,

            [Description("The smpte240m value")]
            smpte240m = 7,

            [Description("The smpte428 value")]
            smpte428 = 10,

            [Description("The film value")]
            film = 8,

            [Description("The smpte431 value")]
            smpte431 = 11,

            [Description("The smpte432 value")]
            smpte432 = 12,

            [Description("The bt2020 value")]
            bt2020 = 9,

            [Description("The jedec-p22 value")]
            jedec_p22 = 22,

            [Description("The ebu3213 value")]
            ebu3213 = 22
        }

        /// <summary>
        /// Two names per value; converting a stored 1 to text may give either tv or mpeg.
        /// </summary>
        public enum irangeEnum
        {
            [Description("The tv value")]
            tv = 1,

            [Description("The mpeg value")]
            mpeg = 1,

            [Description("The pc value")]
            pc = 2,

            [Description("The jpeg value")]
            jpeg = 2
        }

        /// <summary>
        /// gbr = 0 is the only zero member, so default(ispaceEnum) is gbr. bt2020nc and bt2020ncl
        /// share 9.
        /// </summary>
        public enum ispaceEnum
        {
            [Description("The bt709 value")]
            bt709 = 1,

            [Description("The fcc value")]
            fcc = 4,

            [Description("The bt470bg value")]
            bt470bg = 5,

            [Description("The smpte170m value")]
            smpte170m = 6,

            [Description("The smpte240m value")]
            smpte240m = 7,

            [Description("The ycgco value")]
            ycgco = 8,

            [Description("The gbr value")]
            gbr = 0,

            [Description("The bt2020nc value")]
            bt2020nc = 9,

            [Description("The bt2020ncl value")]
            bt2020ncl = 9
        }

        /// <summary>
        /// Four pairs share values: bt470m and gamma22 store 4, bt470bg and gamma28 store 5, xvycc
        /// and iec61966_2_4 store 11, and srgb and iec61966_2_1 store 13.
        /// </summary>
        public enum itrcEnum
        {
            [Description("The bt709 value")]
            bt709 = 1,

            [Description("The bt470m value")]
            bt470m = 4,

            [Description("The gamma22 value")]
            gamma22 = 4,

            [Description("The bt470bg value")]
            bt470bg = 5,

            [Description("The gamma28 value")]
            gamma28 = 5,

            [Description("The smpte170m value")]
            smpte170m = 6,

            [Description("The smpte240m value")]
            smpte240m = 7,

            [Description("The linear value")]
            linear = 8,

            [Description("The srgb value")]
            srgb = 13,

            [Description("The iec61966-2-1 value")]
            iec61966_2_1 = 13,

            [Description("The xvycc value")]
            xvycc = 11,

            [Description("The iec61966-2-4 value")]
            iec61966_2_4 = 11,

            [Description("The bt2020-10 value")]
            bt2020_10 = 14,

            [Description("The bt2020-12 value")]
            bt2020_12 = 15
        }

        /// <summary>
        /// Same names and values as iprimariesEnum, including the shared 22 for jedec_p22 and
        /// ebu3213.
        /// </summary>
        public enum primariesEnum
        {
            [Description("The bt709 value")]
            bt709 = 1,

            [Description("The bt470m value")]
            bt470m = 4,

            [Description("The bt470bg value")]
            bt470bg = 5,

            [Description("The smpte170m value")]
            smpte170m = 6,

            [Description("The smpte240m value")]
            smpte240m = 7,

            [Description("The smpte428 value")]
            smpte428 = 10,

            [Description("The film value")]
            film = 8,

            [Description("The smpte431 value")]
            smpte431 = 11,

            [Description("The smpte432 value")]
            smpte432 = 12,

            [Description("The bt2020 value")]
            bt2020 = 9,

            [Description("The jedec-p22 value")]
            jedec_p22 = 22,

            [Description("The ebu3213 value")]
            ebu3213 = 22
        }

        /// <summary>
        /// Same two-names-per-value layout as irangeEnum.
        /// </summary>
        public enum rangeEnum
        {
            [Description("The tv value")]
            tv = 1,

            [Description("The mpeg value")]
            mpeg = 1,

            [Description("The pc value")]
            pc = 2,

            [Description("The jpeg value")]
            jpeg = 2
        }

        /// <summary>
        /// Same members as ispaceEnum; gbr is the zero value and bt2020nc and bt2020ncl share 9.
        /// </summary>
        public enum spaceEnum
        {
            [Description("The bt709 value")]
            bt709 = 1,

            [Description("The fcc value")]
            fcc = 4,

            [Description("The bt470bg value")]
            bt470bg = 5,

            [Description("The smpte170m value")]
            smpte170m = 6,

            [Description("The smpte240m value")]
            smpte240m = 7,

            [Description("The ycgco value")]
            ycgco = 8,

            [Description("The gbr value")]
            gbr = 0,

            [Description("The bt2020nc value")]
            bt2020nc = 9,

            [Description("The bt2020ncl value")]
            bt2020ncl = 9
        }

        /// <summary>
        /// Same members and values as itrcEnum, with the same four shared-value pairs.
        /// </summary>
        public enum trcEnum
        {
            [Description("The bt709 value")]
            bt709 = 1,

            [Description("The bt470m value")]
            bt470m = 4,

            [Description("The gamma22 value")]
            gamma22 = 4,

            [Description("The bt470bg value")]
            bt470bg = 5,

            [Description("The gamma28 value")]
            gamma28 = 5,

            [Description("The smpte170m value")]
            smpte170m = 6,

            [Description("The smpte240m value")]
            smpte240m = 7,

            [Description("The linear value")]
            linear = 8,

            [Description("The srgb value")]
            srgb = 13,

            [Description("The iec61966-2-1 value")]
            iec61966_2_1 = 13,

            [Description("The xvycc value")]
            xvycc = 11,

            [Description("The iec61966-2-4 value")]
            iec61966_2_4 = 11,

            [Description("The bt2020-10 value")]
            bt2020_10 = 14,

            [Description("The bt2020-12 value")]
            bt2020_12 = 15
        }

        /// <summary>
        /// Implicit values 0, 1 and 2 in declaration order; reordering members changes which method
        /// a stored number selects.
        /// </summary>
        public enum wpadaptEnum
        {
            [Description("The bradford value")]
            bradford,

            [Description("The vonkries value")]
            vonkries,

            [Description("The identity value")]
            identity
        }
    }
}
