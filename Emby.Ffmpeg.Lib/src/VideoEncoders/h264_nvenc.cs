using Emby.Media.Model.Types;
namespace Emby.Ffmpeg.Lib.VideoEncoders;
using Emby.Ffmpeg.Model;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Indexers;

using System;
using System.Collections.Generic;
using System.ComponentModel;

/// <summary>
/// <para>NVIDIA NVENC H.264 encoder</para>
/// </summary>
[Serializable]
public sealed class h264_nvenc
    : VideoEncoderBase
{
    #region Private Constant Fields

    /// <summary>
    /// The two flags combine by bitwise OR, so the value carries both the video-parameter bit and
    /// the encoding-parameter bit.
    /// </summary>
    private const AvOptionFlags
        ConstFlags1 =
            AvOptionFlags.VideoParam | AvOptionFlags.Encoding;

    /// <summary>
    /// ConstKey goes to the base constructor as the encoder name and must match FFmpeg's encoder
    /// name exactly, since it is the name used to select this encoder. ConstDescription is only the
    /// human-readable label.
    /// </summary>
    private const string
        ConstKey = "h264_nvenc",
        ConstDescription = "NVIDIA NVENC H.264 encoder";

    /// <summary>
    /// AvCodecCapDelay follows the FFmpeg meaning: the encoder may hold frames back and return them
    /// only when flushed at end of stream, so output can lag input. AvCodecCapHardware marks it as
    /// backed by a hardware device rather than CPU code.
    /// </summary>
    private const GeneralCaps
        ConstGeneralCaps =
            GeneralCaps.Delay | GeneralCaps.Hardware | GeneralCaps.DR1 | GeneralCaps.DR1;

    /// <summary>
    /// A literal 0 converts implicitly to any C# enum, so this means no threading capability flag
    /// is set at all.
    /// </summary>
    private const ThreadingCaps
        ConstThreadingCaps = 0;

    /// <summary>
    /// Only CUDA is listed. Static readonly fixes the array reference, not its contents, and every
    /// instance passes this same array to the base constructor.
    /// </summary>
    private static readonly HardwareDevice[]
        ConstHwDevices =
        [
            HardwareDevice.Cuda
        ];

    /// <summary>
    /// This static array is shared by every instance. The entries go to the base constructor in
    /// this order, so reordering changes the order seen through the base class.
    /// </summary>
    private static readonly PixelFormat[]
        ConstPixelFormats =
        [
            new PixelFormat(ColorFormats.nv12, Endian.Unspecified),
            new PixelFormat(ColorFormats.p010, Endian.LittleEndian),
            new PixelFormat(ColorFormats.yuv444p, Endian.Unspecified),
            new PixelFormat(ColorFormats.yuv444p16, Endian.LittleEndian),
            new PixelFormat(ColorFormats.bgr0, Endian.Unspecified),
            new PixelFormat(ColorFormats.bgra, Endian.Unspecified),
            new PixelFormat(ColorFormats.rgb0, Endian.Unspecified),
            new PixelFormat(ColorFormats.rgba, Endian.Unspecified),
            new PixelFormat(ColorFormats.gbrp, Endian.Unspecified),
            new PixelFormat(ColorFormats.gbrp16, Endian.LittleEndian),
            new PixelFormat(ColorFormats.yuv444p12, Endian.LittleEndian),
            new PixelFormat(ColorFormats.nv16, Endian.Unspecified),
            new PixelFormat(ColorFormats.p210, Endian.LittleEndian),
            new PixelFormat(ColorFormats.p016, Endian.LittleEndian),
            new PixelFormat(ColorFormats.yuv444p10, Endian.LittleEndian),
            new PixelFormat(ColorFormats.yuv420p, Endian.Unspecified),
            new PixelFormat(ColorFormats.yuv420p10, Endian.LittleEndian),
            new PixelFormat(ColorFormats.yuv444p12, Endian.LittleEndian),
            new PixelFormat(ColorFormats.yuv444p16, Endian.LittleEndian),
            new PixelFormat(ColorFormats.bgr0, Endian.Unspecified),
            new PixelFormat(ColorFormats.bgra, Endian.Unspecified),
            new PixelFormat(ColorFormats.rgb0, Endian.Unspecified),
            new PixelFormat(ColorFormats.rgba, Endian.Unspecified),
            new PixelFormat(ColorFormats.rgb0, Endian.Unspecified),
            new PixelFormat(ColorFormats.bayer_rggb8, Endian.Unspecified)
        ];

    #endregion

    #region Public Constructors

    /// <summary>
    /// Defines the <see cref="h264_nvenc"/> class type.
    /// </summary>
    public h264_nvenc()
        : base(
            ConstKey,
            ConstDescription,
            ConstGeneralCaps,
            ConstThreadingCaps,
            ConstHwDevices,
            ConstPixelFormats,
            OptionDefinitions)
   { }

    #endregion

    #region Public Properties

    /// <summary>
    /// <para>Gets the options.</para>
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; } = [];

    /// <summary>
    /// <para>Gets or sets the value of '-preset'.</para>
    /// <para>Set the encoding preset</para>
    /// </summary>
    /// <value>The default value is '<c>15</c>'.</value>
    /// <returns>
    /// Returns Nullable<presetEnum> as the value of '-preset'.
    /// </returns>
    /// <exception cref="AvException">
    /// Throws if the set value is not valid.
    /// </exception>
    [Description("Set the encoding preset")]
    [DefaultValue(15)]
    public presetEnum? preset 
    {
        // The cast from int? keeps null as null. Any other number becomes a presetEnum without a
        // membership check, so a stored code outside 0 to 18 comes back as an unnamed value rather
        // than an error.
        get => (presetEnum?)Options.Int["preset"];
        // Only the integer code is stored, so renaming a member is harmless while renumbering one
        // changes what is sent. The declared default 15 is p4. DefaultValue is metadata only, and
        // nothing in this class assigns it.
        set => Options.Int["preset"] = (int?)value;
    }
    /// <summary>
    /// <para>Enum code for the '-preset' option.</para>
    /// </summary>
    public enum presetEnum
    {
        /// <summary>
        /// <para>Code is '<c>0</c>'.</para>
        /// <para>The default value.</para>
        /// </summary>
        [Description("The default value")]
        @default= 0,
        /// <summary>
        /// <para>Code is '<c>1</c>'.</para>
        /// <para>Hq 2 passes.</para>
        /// </summary>
        [Description("Hq 2 passes")]
        slow= 1,
        /// <summary>
        /// <para>Code is '<c>2</c>'.</para>
        /// <para>Hq 1 pass.</para>
        /// </summary>
        [Description("Hq 1 pass")]
        medium= 2,
        /// <summary>
        /// <para>Code is '<c>3</c>'.</para>
        /// <para>Hp 1 pass.</para>
        /// </summary>
        [Description("Hp 1 pass")]
        fast= 3,
        /// <summary>
        /// <para>Code is '<c>4</c>'.</para>
        /// <para>The hp value.</para>
        /// </summary>
        [Description("The hp value")]
        hp= 4,
        /// <summary>
        /// <para>Code is '<c>5</c>'.</para>
        /// <para>The hq value.</para>
        /// </summary>
        [Description("The hq value")]
        hq= 5,
        /// <summary>
        /// <para>Code is '<c>6</c>'.</para>
        /// <para>The bd value.</para>
        /// </summary>
        [Description("The bd value")]
        bd= 6,
        /// <summary>
        /// <para>Code is '<c>7</c>'.</para>
        /// <para>Low latency.</para>
        /// </summary>
        [Description("Low latency")]
        ll= 7,
        /// <summary>
        /// <para>Code is '<c>8</c>'.</para>
        /// <para>Low latency hq.</para>
        /// </summary>
        [Description("Low latency hq")]
        llhq= 8,
        /// <summary>
        /// <para>Code is '<c>9</c>'.</para>
        /// <para>Low latency hp.</para>
        /// </summary>
        [Description("Low latency hp")]
        llhp= 9,
        /// <summary>
        /// <para>Code is '<c>10</c>'.</para>
        /// <para>The lossless value.</para>
        /// </summary>
        [Description("The lossless value")]
        lossless= 10,
        /// <summary>
        /// <para>Code is '<c>11</c>'.</para>
        /// <para>The losslesshp value.</para>
        /// </summary>
        [Description("The losslesshp value")]
        losslesshp= 11,
        /// <summary>
        /// <para>Code is '<c>12</c>'.</para>
        /// <para>Fastest (lowest quality).</para>
        /// </summary>
        [Description("Fastest (lowest quality)")]
        p1= 12,
        /// <summary>
        /// <para>Code is '<c>13</c>'.</para>
        /// <para>Faster (lower quality).</para>
        /// </summary>
        [Description("Faster (lower quality)")]
        p2= 13,
        /// <summary>
        /// <para>Code is '<c>14</c>'.</para>
        /// <para>Fast (low quality).</para>
        /// </summary>
        [Description("Fast (low quality)")]
        p3= 14,
        /// <summary>
        /// <para>Code is '<c>15</c>'.</para>
        /// <para>Medium (default).</para>
        /// </summary>
        [Description("Medium (default)")]
        p4= 15,
        /// <summary>
        /// <para>Code is '<c>16</c>'.</para>
        /// <para>Slow (good quality).</para>
        /// </summary>
        [Description("Slow (good quality)")]
        p5= 16,
        /// <summary>
        /// <para>Code is '<c>17</c>'.</para>
        /// <para>Slower (better quality).</para>
        /// </summary>
        [Description("Slower (better quality)")]
        p6= 17,
        /// <summary>
        /// <para>Code is '<c>18</c>'.</para>
        /// <para>Slowest (best quality).</para>
        /// </summary>
        [Description("Slowest (best quality)")]
        p7= 18
    }
    /// <summary>
    /// <para>Gets or sets the value of '-tune'.</para>
    /// <para>Set the encoding tuning info</para>
    /// </summary>
    /// <value>The default value is '<c>1</c>'.</value>
    /// <returns>
    /// Returns Nullable<tuneEnum> as the value of '-tune'.
    /// </returns>
    /// <exception cref="AvException">
    /// Throws if the set value is not valid.
    /// </exception>
    [Description("Set the encoding tuning info")]
    [DefaultValue(1)]
    public tuneEnum? tune 
    {
        // tuneEnum starts at 1, so a stored 0 would cast to an unnamed value. The declared default
        // 1 is hq.
        get => (tuneEnum?)Options.Int["tune"];
        set => Options.Int["tune"] = (int?)value;
    }
    /// <summary>
    /// <para>Enum code for the '-tune' option.</para>
    /// </summary>
    public enum tuneEnum
    {
        /// <summary>
        /// <para>Code is '<c>1</c>'.</para>
        /// <para>High quality.</para>
        /// </summary>
        [Description("High quality")]
        hq= 1,
        /// <summary>
        /// <para>Code is '<c>2</c>'.</para>
        /// <para>Low latency.</para>
        /// </summary>
        [Description("Low latency")]
        ll= 2,
        /// <summary>
        /// <para>Code is '<c>3</c>'.</para>
        /// <para>Ultra low latency.</para>
        /// </summary>
        [Description("Ultra low latency")]
        ull= 3,
        /// <summary>
        /// <para>Code is '<c>4</c>'.</para>
        /// <para>Lossless.</para>
        /// </summary>
        [Description("Lossless")]
        lossless= 4
    }
    /// <summary>
    /// <para>Gets or sets the value of '-profile'.</para>
    /// <para>Set the encoding profile</para>
    /// </summary>
    /// <value>The default value is '<c>1</c>'.</value>
    /// <returns>
    /// Returns Nullable<profileEnum> as the value of '-profile'.
    /// </returns>
    /// <exception cref="AvException">
    /// Throws if the set value is not valid.
    /// </exception>
    [Description("Set the encoding profile")]
    [DefaultValue(1)]
    public profileEnum? profile 
    {
        // The declared default 1 is main. The setter writes the raw code, so high444p must stay 3.
        get => (profileEnum?)Options.Int["profile"];
        set => Options.Int["profile"] = (int?)value;
    }
    /// <summary>
    /// <para>Enum code for the '-profile' option.</para>
    /// </summary>
    public enum profileEnum
    {
        /// <summary>
        /// <para>Code is '<c>0</c>'.</para>
        /// <para>The baseline value.</para>
        /// </summary>
        [Description("The baseline value")]
        baseline= 0,
        /// <summary>
        /// <para>Code is '<c>1</c>'.</para>
        /// <para>The main value.</para>
        /// </summary>
        [Description("The main value")]
        main= 1,
        /// <summary>
        /// <para>Code is '<c>2</c>'.</para>
        /// <para>The high value.</para>
        /// </summary>
        [Description("The high value")]
        high= 2,
        /// <summary>
        /// <para>Code is '<c>3</c>'.</para>
        /// <para>The high444p value.</para>
        /// </summary>
        [Description("The high444p value")]
        high444p= 3
    }
    /// <summary>
    /// <para>Gets or sets the value of '-level'.</para>
    /// <para>Set the encoding level restriction</para>
    /// </summary>
    /// <value>The default value is '<c>0</c>'.</value>
    /// <returns>
    /// Returns Nullable<levelEnum> as the value of '-level'.
    /// </returns>
    /// <exception cref="AvException">
    /// Throws if the set value is not valid.
    /// </exception>
    [Description("Set the encoding level restriction")]
    [DefaultValue(0)]
    public levelEnum? level 
    {
        // Level codes are the level times ten, so 4.1 is 41 and 5.2 is 52. Level 1b is 9, one
        // below 1.0 at 10. _1 and _1_0, _2 and _2_0, and the other whole-number pairs share a
        // code, so reading back cannot show which spelling was set, and Enum.ToString may print
        // either. The default 0 is auto.
        get => (levelEnum?)Options.Int["level"];
        // The setter writes the integer code, so the aliases produce identical output. Renumbering
        // a member changes the level that gets requested.
        set => Options.Int["level"] = (int?)value;
    }
    /// <summary>
    /// <para>Enum code for the '-level' option.</para>
    /// </summary>
    public enum levelEnum
    {
        /// <summary>
        /// <para>Code is '<c>0</c>'.</para>
        /// <para>The auto value.</para>
        /// </summary>
        [Description("The auto value")]
        auto= 0,
        /// <summary>
        /// <para>Code is '<c>10</c>'.</para>
        /// <para>The 1 value.</para>
        /// </summary>
        [Description("The 1 value")]
        _1= 10,
        /// <summary>
        /// <para>Code is '<c>10</c>'.</para>
        /// <para>The 1.0 value.</para>
        /// </summary>
        [Description("The 1.0 value")]
        _1_0= 10,
        /// <summary>
        /// <para>Code is '<c>9</c>'.</para>
        /// <para>The 1b value.</para>
        /// </summary>
        [Description("The 1b value")]
        _1b= 9,
        /// <summary>
        /// <para>Code is '<c>9</c>'.</para>
        /// <para>The 1.0b value.</para>
        /// </summary>
        [Description("The 1.0b value")]
        _1_0b= 9,
        /// <summary>
        /// <para>Code is '<c>11</c>'.</para>
        /// <para>The 1.1 value.</para>
        /// </summary>
        [Description("The 1.1 value")]
        _1_1= 11,
        /// <summary>
        /// <para>Code is '<c>12</c>'.</para>
        /// <para>The 1.2 value.</para>
        /// </summary>
        [Description("The 1.2 value")]
        _1_2= 12,
        /// <summary>
        /// <para>Code is '<c>13</c>'.</para>
        /// <para>The 1.3 value.</para>
        /// </summary>
        [Description("The 1.3 value")]
        _1_3= 13,
        /// <summary>
        /// <para>Code is '<c>20</c>'.</para>
        /// <para>The 2 value.</para>
        /// </summary>
        [Description("The 2 value")]
        _2= 20,
        /// <summary>
        /// <para>Code is '<c>20</c>'.</para>
        /// <para>The 2.0 value.</para>
        /// </summary>
        [Description("The 2.0 value")]
        _2_0= 20,
        /// <summary>
        /// <para>Code is '<c>21</c>'.</para>
        /// <para>The 2.1 value.</para>
        /// </summary>
        [Description("The 2.1 value")]
        _2_1= 21,
        /// <summary>
        /// <para>Code is '<c>22</c>'.</para>
        /// <para>The 2.2 value.</para>
        /// </summary>
        [Description("The 2.2 value")]
        _2_2= 22,
        /// <summary>
        /// <para>Code is '<c>30</c>'.</para>
        /// <para>The 3 value.</para>
        /// </summary>
        [Description("The 3 value")]
        _3= 30,
        /// <summary>
        /// <para>Code is '<c>30</c>'.</para>
        /// <para>The 3.0 value.</para>
        /// </summary>
        [Description("The 3.0 value")]
        _3_0= 30,
        /// <summary>
        /// <para>Code is '<c>31</c>'.</para>
        /// <para>The 3.1 value.</para>
        /// </summary>
        [Description("The 3.1 value")]
        _3_1= 31,
        /// <summary>
        /// <para>Code is '<c>32</c>'.</para>
        /// <para>The 3.2 value.</para>
        /// </summary>
        [Description("The 3.2 value")]
        _3_2= 32,
        /// <summary>
        /// <para>Code is '<c>40</c>'.</para>
        /// <para>The 4 value.</para>
        /// </summary>
        [Description("The 4 value")]
        _4= 40,
        /// <summary>
        /// <para>Code is '<c>40</c>'.</para>
        /// <para>The 4.0 value.</para>
        /// </summary>
        [Description("The 4.0 value")]
        _4_0= 40,
        /// <summary>
        /// <para>Code is '<c>41</c>'.</para>
        /// <para>The 4.1 value.</para>
        /// </summary>
        [Description("The 4.1 value")]
        _4_1= 41,
        /// <summary>
        /// <para>Code is '<c>42</c>'.</para>
        /// <para>The 4.2 value.</para>
        /// </summary>
        [Description("The 4.2 value")]
        _4_2= 42,
        /// <summary>
        /// <para>Code is '<c>50</c>'.</para>
        /// <para>The 5 value.</para>
        /// </summary>
        [Description("The 5 value")]
        _5= 50,
        /// <summary>
        /// <para>Code is '<c>50</c>'.</para>
        /// <para>The 5.0 value.</para>
        /// </summary>
        [Description("The 5.0 value")]
        _5_0= 50,
        /// <summary>
        /// <para>Code is '<c>51</c>'.</para>
        /// <para>The 5.1 value.</para>
        /// </summary>
        [Description("The 5.1 value")]
        _5_1= 51,
        /// <summary>
        /// <para>Code is '<c>52</c>'.</para>
        /// <para>The 5.2 value.</para>
        /// </summary>
        [Description("The 5.2 value")]
        _5_2= 52,
        /// <summary>
        /// <para>Code is '<c>60</c>'.</para>
        /// <para>The 6.0 value.</para>
        /// </summary>
        [Description("The 6.0 value")]
        _6_0= 60,
        /// <summary>
        /// <para>Code is '<c>61</c>'.</para>
        /// <para>The 6.1 value.</para>
        /// </summary>
        [Description("The 6.1 value")]
        _6_1= 61,
        /// <summary>
        /// <para>Code is '<c>62</c>'.</para>
        /// <para>The 6.2 value.</para>
        /// </summary>
        [Description("The 6.2 value")]
        _6_2= 62
    }
    /// <summary>
    /// <para>Gets or sets the value of '-rc'.</para>
    /// <para>Override the preset rate-control</para>
    /// </summary>
    /// <value>The default value is '<c>-1</c>'.</value>
    /// <returns>
    /// Returns Nullable<rcEnum> as the value of '-rc'.
    /// </returns>
    /// <exception cref="AvException">
    /// Throws if the set value is not valid.
    /// </exception>
    [Description("Override the preset rate-control")]
    [DefaultValue(-1)]
    public rcEnum? rc 
    {
        // Some rcEnum names share a code. ll_2pass_quality and cbr_ld_hq are both 8388616
        // (0x800008), ll_2pass_size and cbr_hq are both 8388624 (0x800010), and vbr_2pass and
        // vbr_hq are both 8388640 (0x800020). Whichever name was assigned, this getter returns the
        // same number, so code cannot tell the pair apart, and Enum.ToString may print either
        // name. The hex codes are 0x800000 plus a small value: 8388608 + 4 = 8388612 for
        // vbr_minqp. The declared default of -1 matches no member, and C# enum casts do not check
        // membership, so a stored -1 reads back as an unnamed rcEnum value; a switch over rc needs
        // a default branch.
        get => (rcEnum?)Options.Int["rc"];
        // Only the raw integer is stored, so each rcEnum code must equal the number the encoder
        // expects. This property is stored separately from cbr and _2pass, and this class does not
        // reconcile them when more than one is set.
        set => Options.Int["rc"] = (int?)value;
    }
    /// <summary>
    /// <para>Enum code for the '-rc' option.</para>
    /// </summary>
    public enum rcEnum
    {
        /// <summary>
        /// <para>Code is '<c>0</c>'.</para>
        /// <para>Constant QP mode.</para>
        /// </summary>
        [Description("Constant QP mode")]
        constqp= 0,
        /// <summary>
        /// <para>Code is '<c>1</c>'.</para>
        /// <para>Variable bitrate mode.</para>
        /// </summary>
        [Description("Variable bitrate mode")]
        vbr= 1,
        /// <summary>
        /// <para>Code is '<c>2</c>'.</para>
        /// <para>Constant bitrate mode.</para>
        /// </summary>
        [Description("Constant bitrate mode")]
        cbr= 2,
        /// <summary>
        /// <para>Code is '<c>0x800004</c>'.</para>
        /// <para>Variable bitrate mode with MinQP (deprecated).</para>
        /// </summary>
        [Description("Variable bitrate mode with MinQP (deprecated)")]
        vbr_minqp= 8388612,
        /// <summary>
        /// <para>Code is '<c>0x800008</c>'.</para>
        /// <para>Multi-pass optimized for image quality (deprecated).</para>
        /// </summary>
        [Description("Multi-pass optimized for image quality (deprecated)")]
        ll_2pass_quality= 8388616,
        /// <summary>
        /// <para>Code is '<c>0x800010</c>'.</para>
        /// <para>Multi-pass optimized for constant frame size (deprecated).</para>
        /// </summary>
        [Description("Multi-pass optimized for constant frame size (deprecated)")]
        ll_2pass_size= 8388624,
        /// <summary>
        /// <para>Code is '<c>0x800020</c>'.</para>
        /// <para>Multi-pass variable bitrate mode (deprecated).</para>
        /// </summary>
        [Description("Multi-pass variable bitrate mode (deprecated)")]
        vbr_2pass= 8388640,
        /// <summary>
        /// <para>Code is '<c>0x800008</c>'.</para>
        /// <para>Constant bitrate low delay high quality mode.</para>
        /// </summary>
        [Description("Constant bitrate low delay high quality mode")]
        cbr_ld_hq= 8388616,
        /// <summary>
        /// <para>Code is '<c>0x800010</c>'.</para>
        /// <para>Constant bitrate high quality mode.</para>
        /// </summary>
        [Description("Constant bitrate high quality mode")]
        cbr_hq= 8388624,
        /// <summary>
        /// <para>Code is '<c>0x800020</c>'.</para>
        /// <para>Variable bitrate high quality mode.</para>
        /// </summary>
        [Description("Variable bitrate high quality mode")]
        vbr_hq= 8388640
    }
    /// <summary>
    /// <para>Gets or sets the value of '-rc-lookahead'.</para>
    /// <para>Number of frames to look ahead for rate-control</para>
    /// </summary>
    /// <value>The default value is '<c>0</c>'.</value>
    /// <returns>
    /// Returns Nullable<int> as the value of '-rc-lookahead'.
    /// </returns>
    /// <exception cref="AvException">
    /// Throws if the set value is not valid.
    /// </exception>
    [Description("Number of frames to look ahead for rate-control")]
    [DefaultValue(0)]
    public int? rc_lookahead 
    {
        // The key uses a hyphen while the property uses an underscore, because C# identifiers
        // cannot contain hyphens. Keys are passed exactly as written here and do not follow one
        // spelling rule: compare "rc-lookahead" with "b_adapt". no_scenecut and b_adapt are
        // described as taking effect only when this value is above zero.
        get => Options.Int["rc-lookahead"];
        set => Options.Int["rc-lookahead"] = value;
    }
    /// <summary>
    /// <para>Gets or sets the value of '-surfaces'.</para>
    /// <para>Number of concurrent surfaces</para>
    /// </summary>
    /// <value>The default value is '<c>0</c>'.</value>
    /// <returns>
    /// Returns Nullable<int> as the value of '-surfaces'.
    /// </returns>
    /// <exception cref="AvException">
    /// Throws if the set value is not valid.
    /// </exception>
    [Description("Number of concurrent surfaces")]
    [DefaultValue(0)]
    public int? surfaces 
    {
        // The declared default is 0. The int? type accepts any number, and no range is checked in
        // this class.
        get => Options.Int["surfaces"];
        set => Options.Int["surfaces"] = value;
    }
    /// <summary>
    /// <para>Gets or sets the value of '-cbr'.</para>
    /// <para>Use cbr encoding mode</para>
    /// </summary>
    /// <value>The default value is '<c>false</c>'.</value>
    /// <returns>
    /// Returns Nullable<bool> as the value of '-cbr'.
    /// </returns>
    /// <exception cref="AvException">
    /// Throws if the set value is not valid.
    /// </exception>
    [Description("Use cbr encoding mode")]
    [DefaultValue(false)]
    public bool? cbr 
    {
        // This flag and rc set to rcEnum.cbr are different keys. Both can be set at once, and this
        // class passes each one through unchanged.
        get => Options.Bool["cbr"];
        set => Options.Bool["cbr"] = value;
    }
    /// <summary>
    /// <para>Gets or sets the value of '-2pass'.</para>
    /// <para>Use 2pass encoding mode</para>
    /// </summary>
    /// <value>The default value is '<c>null</c>'.</value>
    /// <returns>
    /// Returns Nullable<bool> as the value of '-2pass'.
    /// </returns>
    /// <exception cref="AvException">
    /// Throws if the set value is not valid.
    /// </exception>
    [Description("Use 2pass encoding mode")]
    [DefaultValue(null)]
    public bool? _2pass 
    {
        // The property name starts with an underscore because a C# identifier cannot begin with a
        // digit. The option key is still "2pass". The (string)null cast makes the null argument
        // pick one DefaultValueAttribute constructor, because a bare null matches several
        // overloads. The declared default is null, not false, unlike the other bool options.
        get => Options.Bool["2pass"];
        set => Options.Bool["2pass"] = value;
    }
    /// <summary>
    /// <para>Gets or sets the value of '-gpu'.</para>
    /// <para>Selects which NVENC capable GPU to use. First GPU is 0, second is 1, and so on.</para>
    /// </summary>
    /// <value>The default value is '<c>-1</c>'.</value>
    /// <returns>
    /// Returns Nullable<gpuEnum> as the value of '-gpu'.
    /// </returns>
    /// <exception cref="AvException">
    /// Throws if the set value is not valid.
    /// </exception>
    [Description("Selects which NVENC capable GPU to use. First GPU is 0, second is 1, and so on.")]
    [DefaultValue(-1)]
    public gpuEnum? gpu 
    {
        // Only -1 (any) and -2 (list) are named. GPU indices 0, 1, 2 and so on have no members, so
        // the second GPU is selected with (gpuEnum)1. Per its description, -2 lists devices rather
        // than picking one.
        get => (gpuEnum?)Options.Int["gpu"];
        // The setter writes the plain index, so unnamed enum values reach the option unchanged.
        set => Options.Int["gpu"] = (int?)value;
    }
    /// <summary>
    /// <para>Enum code for the '-gpu' option.</para>
    /// </summary>
    public enum gpuEnum
    {
        /// <summary>
        /// <para>Code is '<c>-1</c>'.</para>
        /// <para>Pick the first device available.</para>
        /// </summary>
        [Description("Pick the first device available")]
        any= -1,
        /// <summary>
        /// <para>Code is '<c>-2</c>'.</para>
        /// <para>List the available devices.</para>
        /// </summary>
        [Description("List the available devices")]
        list= -2
    }
    /// <summary>
    /// <para>Gets or sets the value of '-delay'.</para>
    /// <para>Delay frame output by the given amount of frames</para>
    /// </summary>
    /// <value>The default value is '<c>2147483647</c>'.</value>
    /// <returns>
    /// Returns Nullable<int> as the value of '-delay'.
    /// </returns>
    /// <exception cref="AvException">
    /// Throws if the set value is not valid.
    /// </exception>
    [Description("Delay frame output by the given amount of frames")]
    [DefaultValue(int.MaxValue)]
    public int? delay 
    {
        // The declared default int.MaxValue is 2147483647 frames. It is a sentinel, not a literal
        // delay, and it sits at the top of the int range, so arithmetic on it such as adding 1
        // would overflow.
        get => Options.Int["delay"];
        set => Options.Int["delay"] = value;
    }
    /// <summary>
    /// <para>Gets or sets the value of '-no-scenecut'.</para>
    /// <para>When lookahead is enabled, set this to 1 to disable adaptive I-frame insertion at scene cuts</para>
    /// </summary>
    /// <value>The default value is '<c>false</c>'.</value>
    /// <returns>
    /// Returns Nullable<bool> as the value of '-no-scenecut'.
    /// </returns>
    /// <exception cref="AvException">
    /// Throws if the set value is not valid.
    /// </exception>
    [Description("When lookahead is enabled, set this to 1 to disable adaptive I-frame insertion at scene cuts")]
    [DefaultValue(false)]
    public bool? no_scenecut 
    {
        // Per its description, this matters only when rc_lookahead is above zero. true turns off
        // adaptive I-frame insertion at scene cuts.
        get => Options.Bool["no-scenecut"];
        set => Options.Bool["no-scenecut"] = value;
    }
    /// <summary>
    /// <para>Gets or sets the value of '-forced-idr'.</para>
    /// <para>If forcing keyframes, force them as IDR frames.</para>
    /// </summary>
    /// <value>The default value is '<c>false</c>'.</value>
    /// <returns>
    /// Returns Nullable<bool> as the value of '-forced-idr'.
    /// </returns>
    /// <exception cref="AvException">
    /// Throws if the set value is not valid.
    /// </exception>
    [Description("If forcing keyframes, force them as IDR frames.")]
    [DefaultValue(false)]
    public bool? forced_idr 
    {
        // Per its description, this has an effect only when keyframes are being forced by some
        // other setting.
        get => Options.Bool["forced-idr"];
        set => Options.Bool["forced-idr"] = value;
    }
    /// <summary>
    /// <para>Gets or sets the value of '-b_adapt'.</para>
    /// <para>When lookahead is enabled, set this to 0 to disable adaptive B-frame decision</para>
    /// </summary>
    /// <value>The default value is '<c>true</c>'.</value>
    /// <returns>
    /// Returns Nullable<bool> as the value of '-b_adapt'.
    /// </returns>
    /// <exception cref="AvException">
    /// Throws if the set value is not valid.
    /// </exception>
    [Description("When lookahead is enabled, set this to 0 to disable adaptive B-frame decision")]
    [DefaultValue(true)]
    public bool? b_adapt 
    {
        // The declared default is true, unlike most flags here. Per its description, it matters
        // only with rc_lookahead above zero, and false turns off adaptive B-frame decision.
        get => Options.Bool["b_adapt"];
        set => Options.Bool["b_adapt"] = value;
    }
    /// <summary>
    /// <para>Gets or sets the value of '-spatial-aq'.</para>
    /// <para>Set to 1 to enable Spatial AQ</para>
    /// </summary>
    /// <value>The default value is '<c>false</c>'.</value>
    /// <returns>
    /// Returns Nullable<bool> as the value of '-spatial-aq'.
    /// </returns>
    /// <exception cref="AvException">
    /// Throws if the set value is not valid.
    /// </exception>
    [Description("Set to 1 to enable Spatial AQ")]
    [DefaultValue(false)]
    public bool? spatial_aq 
    {
        // aq_strength is described as applying only while this is true.
        get => Options.Bool["spatial-aq"];
        set => Options.Bool["spatial-aq"] = value;
    }
    /// <summary>
    /// <para>Gets or sets the value of '-temporal-aq'.</para>
    /// <para>Set to 1 to enable Temporal AQ</para>
    /// </summary>
    /// <value>The default value is '<c>false</c>'.</value>
    /// <returns>
    /// Returns Nullable<bool> as the value of '-temporal-aq'.
    /// </returns>
    /// <exception cref="AvException">
    /// Throws if the set value is not valid.
    /// </exception>
    [Description("Set to 1 to enable Temporal AQ")]
    [DefaultValue(false)]
    public bool? temporal_aq 
    {
        // This is separate from spatial_aq. The two flags are stored under different keys and can
        // be set independently.
        get => Options.Bool["temporal-aq"];
        set => Options.Bool["temporal-aq"] = value;
    }
    /// <summary>
    /// <para>Gets or sets the value of '-zerolatency'.</para>
    /// <para>Set 1 to indicate zero latency operation (no reordering delay)</para>
    /// </summary>
    /// <value>The default value is '<c>false</c>'.</value>
    /// <returns>
    /// Returns Nullable<bool> as the value of '-zerolatency'.
    /// </returns>
    /// <exception cref="AvException">
    /// Throws if the set value is not valid.
    /// </exception>
    [Description("Set 1 to indicate zero latency operation (no reordering delay)")]
    [DefaultValue(false)]
    public bool? zerolatency 
    {
        // Per its description, true removes the reordering delay.
        get => Options.Bool["zerolatency"];
        set => Options.Bool["zerolatency"] = value;
    }
    /// <summary>
    /// <para>Gets or sets the value of '-nonref_p'.</para>
    /// <para>Set this to 1 to enable automatic insertion of non-reference P-frames</para>
    /// </summary>
    /// <value>The default value is '<c>false</c>'.</value>
    /// <returns>
    /// Returns Nullable<bool> as the value of '-nonref_p'.
    /// </returns>
    /// <exception cref="AvException">
    /// Throws if the set value is not valid.
    /// </exception>
    [Description("Set this to 1 to enable automatic insertion of non-reference P-frames")]
    [DefaultValue(false)]
    public bool? nonref_p 
    {
        // Per its description, true lets the encoder insert non-reference P-frames automatically.
        get => Options.Bool["nonref_p"];
        set => Options.Bool["nonref_p"] = value;
    }
    /// <summary>
    /// <para>Gets or sets the value of '-strict_gop'.</para>
    /// <para>Set 1 to minimize GOP-to-GOP rate fluctuations</para>
    /// </summary>
    /// <value>The default value is '<c>false</c>'.</value>
    /// <returns>
    /// Returns Nullable<bool> as the value of '-strict_gop'.
    /// </returns>
    /// <exception cref="AvException">
    /// Throws if the set value is not valid.
    /// </exception>
    [Description("Set 1 to minimize GOP-to-GOP rate fluctuations")]
    [DefaultValue(false)]
    public bool? strict_gop 
    {
        // Per its description, true narrows GOP-to-GOP rate swings.
        get => Options.Bool["strict_gop"];
        set => Options.Bool["strict_gop"] = value;
    }
    /// <summary>
    /// <para>Gets or sets the value of '-aq-strength'.</para>
    /// <para>When Spatial AQ is enabled, this field is used to specify AQ strength. AQ strength scale is from 1 (low) - 15 (aggressive)</para>
    /// </summary>
    /// <value>The default value is '<c>8</c>'.</value>
    /// <returns>
    /// Returns Nullable<int> as the value of '-aq-strength'.
    /// </returns>
    /// <exception cref="AvException">
    /// Throws if the set value is not valid.
    /// </exception>
    [Description("When Spatial AQ is enabled, this field is used to specify AQ strength. AQ strength scale is from 1 (low) - 15 (aggressive)")]
    [DefaultValue(8)]
    public int? aq_strength 
    {
        // The described range is 1 (low) to 15 (aggressive), and the declared default 8 sits near
        // the middle. Per its description, it takes effect only when spatial_aq is true. This
        // class does not check the range.
        get => Options.Int["aq-strength"];
        set => Options.Int["aq-strength"] = value;
    }
    /// <summary>
    /// <para>Gets or sets the value of '-cq'.</para>
    /// <para>Set target quality level (0 to 51, 0 means automatic) for constant quality mode in VBR rate control</para>
    /// </summary>
    /// <value>The default value is '<c>0</c>'.</value>
    /// <returns>
    /// Returns Nullable<float> as the value of '-cq'.
    /// </returns>
    /// <exception cref="AvException">
    /// Throws if the set value is not valid.
    /// </exception>
    [Description("Set target quality level (0 to 51, 0 means automatic) for constant quality mode in VBR rate control")]
    [DefaultValue(0)]
    public float? cq 
    {
        // This is float, not int, so fractional targets such as 23.5 can be stored. The described
        // range is 0 to 51, where 0 means automatic, and it applies to VBR rate control per its
        // description.
        get => Options.Float["cq"];
        set => Options.Float["cq"] = value;
    }
    /// <summary>
    /// <para>Gets or sets the value of '-aud'.</para>
    /// <para>Use access unit delimiters</para>
    /// </summary>
    /// <value>The default value is '<c>false</c>'.</value>
    /// <returns>
    /// Returns Nullable<bool> as the value of '-aud'.
    /// </returns>
    /// <exception cref="AvException">
    /// Throws if the set value is not valid.
    /// </exception>
    [Description("Use access unit delimiters")]
    [DefaultValue(false)]
    public bool? aud 
    {
        get => Options.Bool["aud"];
        set => Options.Bool["aud"] = value;
    }
    /// <summary>
    /// <para>Gets or sets the value of '-bluray-compat'.</para>
    /// <para>Bluray compatibility workarounds</para>
    /// </summary>
    /// <value>The default value is '<c>false</c>'.</value>
    /// <returns>
    /// Returns Nullable<bool> as the value of '-bluray-compat'.
    /// </returns>
    /// <exception cref="AvException">
    /// Throws if the set value is not valid.
    /// </exception>
    [Description("Bluray compatibility workarounds")]
    [DefaultValue(false)]
    public bool? bluray_compat 
    {
        get => Options.Bool["bluray-compat"];
        set => Options.Bool["bluray-compat"] = value;
    }
    /// <summary>
    /// <para>Gets or sets the value of '-init_qpP'.</para>
    /// <para>Initial QP value for P frame</para>
    /// </summary>
    /// <value>The default value is '<c>-1</c>'.</value>
    /// <returns>
    /// Returns Nullable<int> as the value of '-init_qpP'.
    /// </returns>
    /// <exception cref="AvException">
    /// Throws if the set value is not valid.
    /// </exception>
    [Description("Initial QP value for P frame")]
    [DefaultValue(-1)]
    public int? init_qpP 
    {
        // The declared default -1 lies outside the H.264 QP range of 0 to 51 and marks no initial
        // value given.
        get => Options.Int["init_qpP"];
        set => Options.Int["init_qpP"] = value;
    }
    /// <summary>
    /// <para>Gets or sets the value of '-init_qpB'.</para>
    /// <para>Initial QP value for B frame</para>
    /// </summary>
    /// <value>The default value is '<c>-1</c>'.</value>
    /// <returns>
    /// Returns Nullable<int> as the value of '-init_qpB'.
    /// </returns>
    /// <exception cref="AvException">
    /// Throws if the set value is not valid.
    /// </exception>
    [Description("Initial QP value for B frame")]
    [DefaultValue(-1)]
    public int? init_qpB 
    {
        // Same -1 convention as init_qpP, for B frames.
        get => Options.Int["init_qpB"];
        set => Options.Int["init_qpB"] = value;
    }
    /// <summary>
    /// <para>Gets or sets the value of '-init_qpI'.</para>
    /// <para>Initial QP value for I frame</para>
    /// </summary>
    /// <value>The default value is '<c>-1</c>'.</value>
    /// <returns>
    /// Returns Nullable<int> as the value of '-init_qpI'.
    /// </returns>
    /// <exception cref="AvException">
    /// Throws if the set value is not valid.
    /// </exception>
    [Description("Initial QP value for I frame")]
    [DefaultValue(-1)]
    public int? init_qpI 
    {
        get => Options.Int["init_qpI"];
        set => Options.Int["init_qpI"] = value;
    }
    /// <summary>
    /// <para>Gets or sets the value of '-qp'.</para>
    /// <para>Constant quantization parameter rate control method</para>
    /// </summary>
    /// <value>The default value is '<c>-1</c>'.</value>
    /// <returns>
    /// Returns Nullable<int> as the value of '-qp'.
    /// </returns>
    /// <exception cref="AvException">
    /// Throws if the set value is not valid.
    /// </exception>
    [Description("Constant quantization parameter rate control method")]
    [DefaultValue(-1)]
    public int? qp 
    {
        // The declared default -1 lies outside 0 to 51. Per its description, this belongs to the
        // constant-QP method, which rc names as constqp.
        get => Options.Int["qp"];
        set => Options.Int["qp"] = value;
    }
    /// <summary>
    /// <para>Gets or sets the value of '-qp_cb_offset'.</para>
    /// <para>Quantization parameter offset for cb channel</para>
    /// </summary>
    /// <value>The default value is '<c>0</c>'.</value>
    /// <returns>
    /// Returns Nullable<int> as the value of '-qp_cb_offset'.
    /// </returns>
    /// <exception cref="AvException">
    /// Throws if the set value is not valid.
    /// </exception>
    [Description("Quantization parameter offset for cb channel")]
    [DefaultValue(0)]
    public int? qp_cb_offset 
    {
        // This is an offset, so negative values are meaningful. The declared default 0 leaves the
        // cb channel unchanged.
        get => Options.Int["qp_cb_offset"];
        set => Options.Int["qp_cb_offset"] = value;
    }
    /// <summary>
    /// <para>Gets or sets the value of '-qp_cr_offset'.</para>
    /// <para>Quantization parameter offset for cr channel</para>
    /// </summary>
    /// <value>The default value is '<c>0</c>'.</value>
    /// <returns>
    /// Returns Nullable<int> as the value of '-qp_cr_offset'.
    /// </returns>
    /// <exception cref="AvException">
    /// Throws if the set value is not valid.
    /// </exception>
    [Description("Quantization parameter offset for cr channel")]
    [DefaultValue(0)]
    public int? qp_cr_offset 
    {
        // This is an offset for the cr channel, and it works like qp_cb_offset.
        get => Options.Int["qp_cr_offset"];
        set => Options.Int["qp_cr_offset"] = value;
    }
    /// <summary>
    /// <para>Gets or sets the value of '-weighted_pred'.</para>
    /// <para>Set 1 to enable weighted prediction</para>
    /// </summary>
    /// <value>The default value is '<c>0</c>'.</value>
    /// <returns>
    /// Returns Nullable<int> as the value of '-weighted_pred'.
    /// </returns>
    /// <exception cref="AvException">
    /// Throws if the set value is not valid.
    /// </exception>
    [Description("Set 1 to enable weighted prediction")]
    [DefaultValue(0)]
    public int? weighted_pred 
    {
        // The type is int, not bool, so any number can be stored. Only 1 (enable) and the default
        // 0 are described.
        get => Options.Int["weighted_pred"];
        set => Options.Int["weighted_pred"] = value;
    }
    /// <summary>
    /// <para>Gets or sets the value of '-coder'.</para>
    /// <para>Coder type</para>
    /// </summary>
    /// <value>The default value is '<c>-1</c>'.</value>
    /// <returns>
    /// Returns Nullable<coderEnum> as the value of '-coder'.
    /// </returns>
    /// <exception cref="AvException">
    /// Throws if the set value is not valid.
    /// </exception>
    [Description("Coder type")]
    [DefaultValue(-1)]
    public coderEnum? coder 
    {
        // coderEnum has aliases: ac equals cabac (1) and vlc equals cavlc (2), so reading back
        // returns the shared number. The default -1 and auto (0) are separate codes, and both read
        // back as distinct values.
        get => (coderEnum?)Options.Int["coder"];
        set => Options.Int["coder"] = (int?)value;
    }
    /// <summary>
    /// <para>Enum code for the '-coder' option.</para>
    /// </summary>
    public enum coderEnum
    {
        /// <summary>
        /// <para>Code is '<c>-1</c>'.</para>
        /// <para>The default value.</para>
        /// </summary>
        [Description("The default value")]
        @default= -1,
        /// <summary>
        /// <para>Code is '<c>0</c>'.</para>
        /// <para>The auto value.</para>
        /// </summary>
        [Description("The auto value")]
        auto= 0,
        /// <summary>
        /// <para>Code is '<c>1</c>'.</para>
        /// <para>The cabac value.</para>
        /// </summary>
        [Description("The cabac value")]
        cabac= 1,
        /// <summary>
        /// <para>Code is '<c>2</c>'.</para>
        /// <para>The cavlc value.</para>
        /// </summary>
        [Description("The cavlc value")]
        cavlc= 2,
        /// <summary>
        /// <para>Code is '<c>1</c>'.</para>
        /// <para>The ac value.</para>
        /// </summary>
        [Description("The ac value")]
        ac= 1,
        /// <summary>
        /// <para>Code is '<c>2</c>'.</para>
        /// <para>The vlc value.</para>
        /// </summary>
        [Description("The vlc value")]
        vlc= 2
    }
    /// <summary>
    /// <para>Gets or sets the value of '-b_ref_mode'.</para>
    /// <para>Use B frames as references</para>
    /// </summary>
    /// <value>The default value is '<c>0</c>'.</value>
    /// <returns>
    /// Returns Nullable<b_ref_modeEnum> as the value of '-b_ref_mode'.
    /// </returns>
    /// <exception cref="AvException">
    /// Throws if the set value is not valid.
    /// </exception>
    [Description("Use B frames as references")]
    [DefaultValue(0)]
    public b_ref_modeEnum? b_ref_mode 
    {
        // With middle, half the B frames serve as references. For example, 4 B frames gives 4 / 2
        // = 2 reference frames, and with integer division 3 B frames gives 1.
        get => (b_ref_modeEnum?)Options.Int["b_ref_mode"];
        set => Options.Int["b_ref_mode"] = (int?)value;
    }
    /// <summary>
    /// <para>Enum code for the '-b_ref_mode' option.</para>
    /// </summary>
    public enum b_ref_modeEnum
    {
        /// <summary>
        /// <para>Code is '<c>0</c>'.</para>
        /// <para>B frames will not be used for reference.</para>
        /// </summary>
        [Description("B frames will not be used for reference")]
        disabled= 0,
        /// <summary>
        /// <para>Code is '<c>1</c>'.</para>
        /// <para>Each B frame will be used for reference.</para>
        /// </summary>
        [Description("Each B frame will be used for reference")]
        each= 1,
        /// <summary>
        /// <para>Code is '<c>2</c>'.</para>
        /// <para>Only (number of B frames)/2 will be used for reference.</para>
        /// </summary>
        [Description("Only (number of B frames)/2 will be used for reference")]
        middle= 2
    }
    /// <summary>
    /// <para>Gets or sets the value of '-a53cc'.</para>
    /// <para>Use A53 Closed Captions (if available)</para>
    /// </summary>
    /// <value>The default value is '<c>true</c>'.</value>
    /// <returns>
    /// Returns Nullable<bool> as the value of '-a53cc'.
    /// </returns>
    /// <exception cref="AvException">
    /// Throws if the set value is not valid.
    /// </exception>
    [Description("Use A53 Closed Captions (if available)")]
    [DefaultValue(true)]
    public bool? a53cc 
    {
        // The declared default is true. Per its description, captions are used only if the input
        // carries them.
        get => Options.Bool["a53cc"];
        set => Options.Bool["a53cc"] = value;
    }
    /// <summary>
    /// <para>Gets or sets the value of '-dpb_size'.</para>
    /// <para>Specifies the DPB size used for encoding (0 means automatic)</para>
    /// </summary>
    /// <value>The default value is '<c>0</c>'.</value>
    /// <returns>
    /// Returns Nullable<int> as the value of '-dpb_size'.
    /// </returns>
    /// <exception cref="AvException">
    /// Throws if the set value is not valid.
    /// </exception>
    [Description("Specifies the DPB size used for encoding (0 means automatic)")]
    [DefaultValue(0)]
    public int? dpb_size 
    {
        // The declared default 0 means automatic sizing. A positive number requests that exact DPB
        // size.
        get => Options.Int["dpb_size"];
        set => Options.Int["dpb_size"] = value;
    }
    /// <summary>
    /// <para>Gets or sets the value of '-multipass'.</para>
    /// <para>Set the multipass encoding</para>
    /// </summary>
    /// <value>The default value is '<c>0</c>'.</value>
    /// <returns>
    /// Returns Nullable<multipassEnum> as the value of '-multipass'.
    /// </returns>
    /// <exception cref="AvException">
    /// Throws if the set value is not valid.
    /// </exception>
    [Description("Set the multipass encoding")]
    [DefaultValue(0)]
    public multipassEnum? multipass 
    {
        // disabled (0) is single pass. qres and fullres both mean two passes and differ only in
        // the resolution of the first pass.
        get => (multipassEnum?)Options.Int["multipass"];
        set => Options.Int["multipass"] = (int?)value;
    }
    /// <summary>
    /// <para>Enum code for the '-multipass' option.</para>
    /// </summary>
    public enum multipassEnum
    {
        /// <summary>
        /// <para>Code is '<c>0</c>'.</para>
        /// <para>Single Pass.</para>
        /// </summary>
        [Description("Single Pass")]
        disabled= 0,
        /// <summary>
        /// <para>Code is '<c>1</c>'.</para>
        /// <para>Two Pass encoding is enabled where first Pass is quarter resolution.</para>
        /// </summary>
        [Description("Two Pass encoding is enabled where first Pass is quarter resolution")]
        qres= 1,
        /// <summary>
        /// <para>Code is '<c>2</c>'.</para>
        /// <para>Two Pass encoding is enabled where first Pass is full resolution.</para>
        /// </summary>
        [Description("Two Pass encoding is enabled where first Pass is full resolution")]
        fullres= 2
    }
    /// <summary>
    /// <para>Gets or sets the value of '-ldkfs'.</para>
    /// <para>Low delay key frame scale; Specifies the Scene Change frame size increase allowed in case of single frame VBV and CBR</para>
    /// </summary>
    /// <value>The default value is '<c>0</c>'.</value>
    /// <returns>
    /// Returns Nullable<int> as the value of '-ldkfs'.
    /// </returns>
    /// <exception cref="AvException">
    /// Throws if the set value is not valid.
    /// </exception>
    [Description("Low delay key frame scale; Specifies the Scene Change frame size increase allowed in case of single frame VBV and CBR")]
    [DefaultValue(0)]
    public int? ldkfs 
    {
        // The declared default is 0. Per its description, this matters only with single-frame VBV
        // and CBR.
        get => Options.Int["ldkfs"];
        set => Options.Int["ldkfs"] = value;
    }
    /// <summary>
    /// <para>Gets or sets the value of '-extra_sei'.</para>
    /// <para>Pass on extra SEI data (e.g. a53 cc) to be included in the bitstream</para>
    /// </summary>
    /// <value>The default value is '<c>true</c>'.</value>
    /// <returns>
    /// Returns Nullable<bool> as the value of '-extra_sei'.
    /// </returns>
    /// <exception cref="AvException">
    /// Throws if the set value is not valid.
    /// </exception>
    [Description("Pass on extra SEI data (e.g. a53 cc) to be included in the bitstream")]
    [DefaultValue(true)]
    public bool? extra_sei 
    {
        // The declared default is true. Its description gives a53 cc as one kind of extra SEI,
        // which ties this flag to a53cc.
        get => Options.Bool["extra_sei"];
        set => Options.Bool["extra_sei"] = value;
    }
    /// <summary>
    /// <para>Gets or sets the value of '-udu_sei'.</para>
    /// <para>Pass on user data unregistered SEI if available</para>
    /// </summary>
    /// <value>The default value is '<c>false</c>'.</value>
    /// <returns>
    /// Returns Nullable<bool> as the value of '-udu_sei'.
    /// </returns>
    /// <exception cref="AvException">
    /// Throws if the set value is not valid.
    /// </exception>
    [Description("Pass on user data unregistered SEI if available")]
    [DefaultValue(false)]
    public bool? udu_sei 
    {
        // The declared default is false, so user data unregistered SEI is not passed on unless
        // set.
        get => Options.Bool["udu_sei"];
        set => Options.Bool["udu_sei"] = value;
    }
    /// <summary>
    /// <para>Gets or sets the value of '-intra-refresh'.</para>
    /// <para>Use Periodic Intra Refresh instead of IDR frames</para>
    /// </summary>
    /// <value>The default value is '<c>false</c>'.</value>
    /// <returns>
    /// Returns Nullable<bool> as the value of '-intra-refresh'.
    /// </returns>
    /// <exception cref="AvException">
    /// Throws if the set value is not valid.
    /// </exception>
    [Description("Use Periodic Intra Refresh instead of IDR frames")]
    [DefaultValue(false)]
    public bool? intra_refresh 
    {
        // Per its description, true uses periodic intra refresh in place of IDR frames.
        get => Options.Bool["intra-refresh"];
        set => Options.Bool["intra-refresh"] = value;
    }
    /// <summary>
    /// <para>Gets or sets the value of '-single-slice-intra-refresh'.</para>
    /// <para>Use single slice intra refresh</para>
    /// </summary>
    /// <value>The default value is '<c>false</c>'.</value>
    /// <returns>
    /// Returns Nullable<bool> as the value of '-single-slice-intra-refresh'.
    /// </returns>
    /// <exception cref="AvException">
    /// Throws if the set value is not valid.
    /// </exception>
    [Description("Use single slice intra refresh")]
    [DefaultValue(false)]
    public bool? single_slice_intra_refresh 
    {
        // This is a separate key from intra_refresh and is stored independently.
        get => Options.Bool["single-slice-intra-refresh"];
        set => Options.Bool["single-slice-intra-refresh"] = value;
    }
    /// <summary>
    /// <para>Gets or sets the value of '-constrained-encoding'.</para>
    /// <para>Enable constrainedFrame encoding where each slice in the constrained picture is independent of other slices</para>
    /// </summary>
    /// <value>The default value is '<c>false</c>'.</value>
    /// <returns>
    /// Returns Nullable<bool> as the value of '-constrained-encoding'.
    /// </returns>
    /// <exception cref="AvException">
    /// Throws if the set value is not valid.
    /// </exception>
    [Description("Enable constrainedFrame encoding where each slice in the constrained picture is independent of other slices")]
    [DefaultValue(false)]
    public bool? constrained_encoding 
    {
        // Per its description, true makes each slice of a constrained picture independent of the
        // other slices.
        get => Options.Bool["constrained-encoding"];
        set => Options.Bool["constrained-encoding"] = value;
    }
    #endregion
}
